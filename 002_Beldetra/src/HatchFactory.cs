/*
 * Builds a HatchItem with the standard setup, an empty trigger name, the HATCH label and the metal
 * flag. After loading, it hands the item to the sync group held by the item's HatchItemId and
 * initialises the group, which pairs the player's hatch-open animation with the hatch's own.
 */
using Calratec;
using Beldetra.InteractiveItem;
using Beldetra.Loader;

public class HatchFactory : IItemFactory
{
    public IBeldetraItem Item
    {
        get
        {
            return _item;
        }
    }
    private readonly HatchItem _item;

    public HatchFactory(HatchItem item)
    {
        _item = item;
    }

    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();

        _item.TriggerName = string.Empty;
        _item.DisplayName = "HATCH";
        _item.IsMetal = true;
    }

    public void MakePostItems()
    {

    }

    public void MakePostLoad()
    {
        // The cast relies on the item's id being a HatchItemId, the id type linked to this
        // factory.
        HatchAnimationSyncGroup hatchAnimationSyncGroup = ((HatchItemId)_item.TheId).TheHatchAnimationSyncGroup;
        hatchAnimationSyncGroup.SetItem(_item);
        hatchAnimationSyncGroup.Init();
    }
}
