/*
 * Decides whether an item belongs to the group this manager holds, with TheItemGroup assigned from
 * outside.
 */
using UnityEngine;

using strange.extensions.signal.impl;
using strange.extensions.context.impl;
using strange.extensions.context.api;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector;
using strange.extensions.mediation.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;
using strange.extensions.injector.impl;

using Beldetra.InteractiveItem;

public class ItemCollectorGroupManager : IItemCollectorGroupManager
{
	public ItemCollectorGroupManager() {

	}

	public ItemGroup TheItemGroup { get; set; }

    /// <summary>
    /// A null item is never collected; otherwise the item's group is compared with TheItemGroup
    /// using ItemGroup's == operator, so the result depends on how that type defines equality.
    /// </summary>
    public bool ShouldCollectItem(IBeldetraItem item)
    {
        if(item == null) return false;
        return item.TheItemGroup == this.TheItemGroup;
    }
}
