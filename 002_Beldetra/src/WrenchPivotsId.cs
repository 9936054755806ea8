/*
 * Marker moved to Aled's left hand, then back under RoverBrokenId.
 */
using Beldetra.Common;
using UnityEngine;

public class WrenchPivotsId : Id { }
