/*
 * Fills a GrabbableItem's part references from the component identifiers found under the given
 * MonoBehaviour.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using UnityEngine;

public class GrabbableItemFactory
{
    private readonly MonoBehaviour _mono;
    
    public GrabbableItemFactory(MonoBehaviour mono)
    {
        _mono = mono;
    }

    /// <summary>
    /// The render, colliders, pivot area and icon are read without null checks. The default pivot
    /// and the examine pivot are optional, and when they are missing the item's current values are
    /// left unchanged.
    /// </summary>
    public void MakeItem(GrabbableItem item)
    {
        item.ItemType = ItemTypes.Grabbable;
        item.ItemRender = _mono.FindItemComponentId<ItemRenderId>().transform;
        item.ItemCollider = _mono.FindItemComponentId<ItemColliderId>().GetComponent<Collider>();
        item.MouseCollider = _mono.FindItemComponentId<ItemMouseColliderId>().GetComponent<Collider>();
        item.PivotArea = _mono.FindItemComponentId<ItemPivotAreaId>().TheItemPivotArea;
        item.Icon = _mono.FindItemComponentId<ItemIconId>().Icon;
        var defaultPivotF = _mono.FindId<ItemDefaultPivotRefId>();
        if (defaultPivotF != null)
            item.ItemDefaultPivot = defaultPivotF.transform;

        var examinePivot = _mono.FindId<ItemExaminePivotRefId>();
        if (examinePivot != null)
            item.ExaminePivot = examinePivot.TheExaxminePivot;
    }
}
