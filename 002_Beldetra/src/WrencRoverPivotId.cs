/*
 * TinkerRoverEndAE places the wrench back under this marker's transform.
 */
using Beldetra.Common;
using UnityEngine;

public class WrencRoverPivotId : Id { }
