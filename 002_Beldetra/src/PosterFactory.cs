/*
 * Builds the poster as a standard item, then clears its TriggerName and sets its display name to
 * POSTER; the post-item and post-load steps do nothing.
 */
using Beldetra.InteractiveItem;

public class PosterFactory : IItemFactory
{
    private readonly Poster _item;

    public PosterFactory(Poster item)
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
        _item.DisplayName = "Poster".ToUpper();
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
    }
}
