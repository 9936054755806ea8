/*
 * Builds a HatchLadderItem with the standard setup, an empty trigger name, an upper-cased ladder
 * label and the metal flag. Its post-items and post-load steps are empty.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Loader;
using UnityEngine;

public class HatchLadderFactory : IItemFactory
{
    public IBeldetraItem Item
    {
        get
        {
            return _item;
        }
    }
    private readonly HatchLadderItem _item;

    public HatchLadderFactory(HatchLadderItem item)
    {
        _item = item;
    }

    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();

        _item.TriggerName = string.Empty;
        _item.DisplayName = "Ladder".ToUpper();
        _item.IsMetal = true;
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {

    }
}
