/*
 * Builds the dead rover item. Make applies the standard item setup, then overrides the trigger
 * name, display name and metal flag. MakePostLoad runs the item's Init.
 */
using Beldetra.InteractiveItem;
using UnityEngine;

public class DeadRoverItemItemFactory : IItemFactory
{
    private readonly DeadRoverItem _item;

    public DeadRoverItemItemFactory(DeadRoverItem item)
    {
        _item = item;
    }

    public IBeldetraItem Item => _item;

    public void Make()
    {
        var overrideMethods = new ItemFactory(_item);
        overrideMethods.MakeStandardItem();

        // Applied after MakeStandardItem so these values override whatever it set.
        _item.TriggerName = string.Empty;
        _item.DisplayName = "BEAGLE TWO TOO".ToUpper();
        _item.IsMetal = true;
    }

    public void MakePostItems()
    {

    }

    public void MakePostLoad()
    {
        _item.Init();
    }
}
