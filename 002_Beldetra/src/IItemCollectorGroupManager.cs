/*
 * Holds an ItemGroup and answers, per IBeldetraItem, whether it should be collected.
 */
using System;

using Beldetra.InteractiveItem;

public interface IItemCollectorGroupManager
{
	ItemGroup TheItemGroup { get; set; }

	Boolean ShouldCollectItem(IBeldetraItem item);
}
