/*
 * Declares registering items under ItemId keys and listing or finding items and ids, either all at
 * once or by Type.
 */
using System;
using System.Collections.Generic;

using Beldetra.InteractiveItem;

public interface IItemFinder
{
	void AddItem(ItemId id, IBeldetraItem item);
	List<IBeldetraItem> GetAllItems();
	List<ItemId> GetAllIds();
	List<ItemId> GetIds(Type idType);
	IBeldetraItem Find(Type idType);
}
