/*
 * TinkerRoverAE parents the wrench under this marker when it is picked up.
 */
using Beldetra.Common;
using UnityEngine;

public class WrenchAledPivotId : Id { }
