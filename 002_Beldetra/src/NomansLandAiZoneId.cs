/*
 * Id subclass adding no members; it acts only as a distinct type.
 */
using UnityEngine;
using Beldetra.Common;
using UnityWrappers;

public class NomansLandAiZoneId : Id
{
}
