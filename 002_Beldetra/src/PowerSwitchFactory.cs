/*
 * Builds the power switch as a standard item and sets TriggerName to PowerSwitch, the trigger that
 * ItemAction fires; its display name becomes POWER SWITCH.
 */
using Beldetra.InteractiveItem;

public class PowerSwitchFactory : IItemFactory
{
    private readonly PowerSwitchItem _item;

    public PowerSwitchFactory(PowerSwitchItem item)
    {
        _item = item;
    }

    public IBeldetraItem Item
    {
        get { return _item; }
    }

    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();
        _item.TriggerName = "PowerSwitch";
        _item.DisplayName = "POWER SWITCH".ToUpper();
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
    }
}
