/*
 * Init wraps this object's RectTransform in a new empty InventoryItemSlot; ItemSlot stays null
 * until Init runs.
 */
using Beldetra.Inventory;
using UnityEngine;

public class InventoryItemSelectedId : Id
{
    public InventoryItemSlot ItemSlot;

    public override void Init()
    {
        ItemSlot = new InventoryItemSlot
        {
            TheRectTransform = GetComponent<RectTransform>(),
            TheItem = null
        };
    }
}
