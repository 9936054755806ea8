/*
 * Builds the record player as a standard metal item with no trigger name and the display name
 * RECORD PLAYER; the post-item and post-load steps do nothing.
 */
using System;
using Beldetra.InteractiveItem;

public class RecordPlayerFactory : IItemFactory
{
    private readonly RecordPlayerItem _item;

    public RecordPlayerFactory(RecordPlayerItem item)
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
        _item.DisplayName = "RECORD PLAYER".ToUpper();
        _item.IsMetal = true;
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
    }
}
