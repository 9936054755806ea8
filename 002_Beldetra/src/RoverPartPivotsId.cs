/*
 * Marker moved to Aled's right hand, then back under RoverBrokenId.
 */
using Beldetra.Common;
using UnityEngine;

public class RoverPartPivotsId : Id { }
