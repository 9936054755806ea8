/*
 * InventoryItemSlotId builds an empty InventoryItemSlot around its own RectTransform when Init is
 * called. The slot holds a GrabbableItem reference, the RectTransform and a slot number that
 * starts at -1 until something assigns it.
 */
using Beldetra.Inventory;
using UnityEngine;
using UnityEngine.UI;

namespace Beldetra.Inventory
{
    public class InventoryItemSlotId : Id
    {
        public InventoryItemSlot ItemSlot;

        /// <summary>
        /// ItemSlot stays null until this is called; each call replaces the slot and drops any item
        /// it held.
        /// </summary>
        public void Init()
        {
            ItemSlot = new InventoryItemSlot
            {
                TheRectTransform = GetComponent<RectTransform>(),
                TheItem = null
            };
        }
    }

    public class InventoryItemSlot
    {
        public GrabbableItem TheItem;

        public RectTransform TheRectTransform;

        public int SlotNumber = -1;
    }
}
