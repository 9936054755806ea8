/*
 * Memberless Id; a region collider carrying it supplies its own nav mesh to RegionPointSelectorId.
 */
using UnityEngine;
using Beldetra.Common;

public class AledAiNavMeshId : Id
{
}
