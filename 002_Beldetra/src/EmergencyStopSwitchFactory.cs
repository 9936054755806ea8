/*
 * Item factory for the emergency stop switch. Make builds a standard item, clears its trigger so
 * no animation fires, and sets its display name. The post-item and post-load steps do nothing.
 */
using UnityEngine;

public class EmergencyStopSwitchFactory : IItemFactory
{
    private readonly EmergencyStopSwitchItem _item;

    /// <summary>
    /// This constructor leaves _item null. Make needs the constructor that takes an item.
    /// </summary>
    public EmergencyStopSwitchFactory()
    { }

    public EmergencyStopSwitchFactory(EmergencyStopSwitchItem item)
    {
        _item = item;
    }

    public Beldetra.InteractiveItem.IBeldetraItem Item { get { return _item; } }

    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();
        _item.TriggerName = string.Empty;
        _item.DisplayName = "Emergency Stop Switch";
    }

    public void MakePostItems()
    { }

    public void MakePostLoad()
    { }
}
