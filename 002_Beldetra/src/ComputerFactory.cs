/*
 * ComputerItemId links ComputerItem to ComputerFactory, once for the InsideImperialise level and
 * once without a level. Make runs the standard item setup, then sets an empty trigger name, the
 * display name COMPUTER and the metal flag. It also wires the dialogue's SaveDrivers signal to the
 * item and initialises the screen-saver handler. The post steps are empty.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Loader;

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(ComputerItem), typeof(ComputerFactory))]
[ItemFactoryLinkUp(typeof(ComputerItem), typeof(ComputerFactory))]
public class ComputerItemId : GenericItemId<ComputerItem>
{
}

public class ComputerFactory : IItemFactory
{
    private readonly ComputerItem _item;

    public ComputerFactory(ComputerItem item)
    {
        _item = item;
    }

    public IBeldetraItem Item
    {
        get { return _item; }
    }

    public void Make()
    {
        new ItemFactory(_item)
            .MakeStandardItem();

        _item.TriggerName = string.Empty;
        _item.DisplayName = "Computer".ToUpper();
        _item.theDialogueSignalNodeSignals.SaveDrivers.AddListener(_item.SaveDrivers);
        _item.IsMetal = true;
        _item.TheScreenSaverAE.Init();
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
    }
}
