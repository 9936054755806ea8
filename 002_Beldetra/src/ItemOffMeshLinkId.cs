/*
 * Marker Id subclass that adds no members of its own to Id.
 */
using Beldetra.Common;
using UnityEngine;

public class ItemOffMeshLinkId : Id
{
}
