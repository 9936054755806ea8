/*
 * Builds the cockpit auto-pilot item. AutoPilotFactory wraps an AutoPilotItem and runs the shared
 * ItemFactory basic setup in Make, then fills in the item's display name, transform and group. The
 * two link attributes on AutoPilotId pair the same item and factory types, and one of them also
 * names a level.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Loader;
using UnityEngine;


[ItemFactoryLinkUpAttribute(Levels.InsideImperialise, typeof(AutoPilotItem), typeof(AutoPilotFactory))]
[ItemFactoryLinkUpAttribute(typeof(AutoPilotItem), typeof(AutoPilotFactory))]
public class AutoPilotId : GenericItemId<AutoPilotItem>
{
}

public class AutoPilotFactory : IItemFactory
{
    private readonly AutoPilotItem _item;
    public AutoPilotFactory(AutoPilotItem item)
    {
        this._item = item;
    }


    public IBeldetraItem Item
    {
        get
        {
            return this._item;
        }
    }

    public void Make()
    {
        var itemFactory = new ItemFactory(this._item);
        itemFactory.MakeBasicItem();

        // These values are set after MakeBasicItem, so they are the final ones; the display name
        // reads AUTO PILOT.
        _item.TriggerName = string.Empty;
        _item.DisplayName = "Auto Pilot".ToUpper();
        _item.ItemTransform = this._item.TheId.FindId<ItemTransformId>().transform;
        _item.ItemDestination = null;
        _item.TheItemGroup = ItemGroup.Cockpit;

    }

    public void MakePostItems()
    {

    }

    public void MakePostLoad()
    {
    }
}

public class DialogItem : StandardItem
{
}

public class AutoPilotItem : DialogItem
{
}
