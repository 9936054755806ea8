/*
 * Finds and caches the ItemId among this transform's parents. A miss leaves the cache empty, so
 * later calls search again.
 */
using Beldetra.Common;
using UnityEngine;

public class ItemMouseColliderId : Id
{
    private ItemId _itemId;

    public ItemId GetId()
    {
        if (_itemId == null)
        {
            var id = this.transform.FindFromParent<ItemId>();
            if (id != null)
            {
                _itemId = id;
            }
        }
        return _itemId;
    }
}
