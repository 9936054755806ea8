/*
 * TinkerRoverEndAE returns the rover part under this marker's transform.
 */
using Beldetra.Common;
using UnityEngine;

public class RoverPartPivotId : Id { }
