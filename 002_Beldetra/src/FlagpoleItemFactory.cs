/*
 * Builds a FlagpoleItem as a standard item with an empty trigger name and a fixed display name. It
 * then calls RefreshSFX, which starts the sound while SpecialState is 0.
 */
using Beldetra.InteractiveItem;

public class FlagpoleItemFactory : IItemFactory
{
    readonly FlagpoleItem _item;

    public FlagpoleItemFactory()
    {
    }

    public FlagpoleItemFactory(FlagpoleItem item)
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

        _item.TriggerName = string.Empty;
        _item.DisplayName = "FLAGPOLE";

        _item.RefreshSFX();
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
    }
}
