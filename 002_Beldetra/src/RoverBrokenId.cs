/*
 * Marker type; TinkerRoverEndAE parents the wrench and part pivots under it.
 */
using Beldetra.Common;
using UnityEngine;

public class RoverBrokenId : Id { }
