/*
 * Builds the microwave as a standard item, then clears its TriggerName and sets its display name
 * to MICROWAVE; the post-item and post-load steps do nothing.
 */
using Beldetra.InteractiveItem;

public class MicrowaveFactory : IItemFactory
{
    private readonly MicrowaveItem _item;

    public MicrowaveFactory(MicrowaveItem item)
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
        _item.TriggerName = string.Empty;
        _item.DisplayName = "Microwave".ToUpper();
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
    }
}
