/*
 * Defines a self-destruct switch with no behaviour beyond InteractiveItem. It is linked to its
 * factory both with and without the InsideImperialise level argument.
 */
using Beldetra.Refactored;
using Beldetra.InteractiveItem;

[ItemFactoryLinkUp(Beldetra.Loader.Levels.InsideImperialise, typeof(SelfDestructSwitch),typeof(SelfDestructSwitchFactory))]
[ItemFactoryLinkUp(typeof(SelfDestructSwitch),typeof(SelfDestructSwitchFactory))]
public class SelfDestructSwitchItemId : GenericItemId<SelfDestructSwitch>
{
}

public class SelfDestructSwitchFactory : IItemFactory
{
    private readonly SelfDestructSwitch _item;

    public SelfDestructSwitchFactory(SelfDestructSwitch item)
    {
        _item = item;
    }

    public Beldetra.InteractiveItem.IBeldetraItem Item
    {
        get { return _item; }
    }

    public void Make()
    {
        // Standard setup runs first. The item then gets no trigger name, the display name SELF
        // DESTRUCT SWITCH, and is marked metal.
        new ItemFactory(_item).MakeStandardItem();
        _item.TriggerName = string.Empty;
        _item.DisplayName = "Self Destruct Switch".ToUpper();
        _item.IsMetal = true;
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
    }
}

public class SelfDestructSwitch : InteractiveItem
{
}
