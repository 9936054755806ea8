/*
 * An Id on an item's collider object that finds and caches the ItemId above it through
 * FindFromParent.
 */
using Calratec;
using Beldetra.Common;
using UnityEngine;

namespace Beldetra.ItemCollector
{
    public class ItemColliderId : Id
    {
        private ItemId _itemId;

        public ItemId GetId()
        {
            // If the search fails, the cache stays null and the next call searches again.
            if (_itemId == null)
            {
                ItemId id = transform.FindFromParent<ItemId>();

                if (id != null)
                {
                    _itemId = id;
                }
            }

            return _itemId;
        }
    }
}
