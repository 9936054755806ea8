/*
 * Serializable inventory save data: the active slot item, a fixed list of slot entries and a list
 * of all items, each stored as a name and a state.
 */
using Beldetra.InteractiveItem;
using System;
using System.Collections.Generic;

namespace Beldetra.Inventory
{
    [Serializable]
    public class InventoryPersistence
    {
        public InventoryItemIo ActiveSlotItem = new InventoryItemIo();
        public List<InventoryItemIo> SlotItems = new List<InventoryItemIo>();
        public List<InventoryItemIo> AllInventoryItems = new List<InventoryItemIo>();

        public InventoryPersistence()
        {
            // Fills nine placeholder entries, so SlotItems indices 0 to 8 exist before any data is
            // loaded.
            for (int i = 0; i < 9; i++)
			{
                SlotItems.Add(new InventoryItemIo());
            }
        }
    }

    [Serializable]
    public class InventoryItemIo
    {
        /// <summary>
        /// This placeholder name marks an entry with no item.
        /// </summary>
        public string Name = "<NO ITEM>";

        public StandardItem.ItemState State;
    }
}
