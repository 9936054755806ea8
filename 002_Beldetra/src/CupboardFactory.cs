/*
 * Builds a CupboardItem as a standard item, sets its trigger and display names, links the shake
 * event handler to the item, initialises that handler and marks the item as metal.
 */
using System;
using Beldetra.InteractiveItem;

public class CupboardFactory : IItemFactory
{
    readonly CupboardItem _item;

    public CupboardFactory(CupboardItem item)
    {
        this._item = item;
    }

    public IBeldetraItem Item
    {
        get
        {
            return _item;
        }
    }

    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();

        _item.TriggerName = "Cupboard";
        _item.DisplayName = "Cupboard".ToUpper();

        // The handler's callbacks read Cupboard, so it is assigned before Init registers them.
        _item.TheCupboardShakeAE.Cupboard = _item;
        _item.TheCupboardShakeAE.Init();

        _item.IsMetal = true;
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
    }
}
