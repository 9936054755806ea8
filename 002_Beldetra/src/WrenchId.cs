/*
 * Marks the wrench that both tinker event handlers move between parents.
 */
using Beldetra.Common;
using UnityEngine;

public class WrenchId : Id { }
