/*
 * Builds every ground rock item. Standard item setup runs first, then it sets no trigger name, the
 * display name ROCK and the POV item type; all six rock Ids link to this factory.
 */
using Beldetra.Refactored;
using Beldetra.InteractiveItem;

public class GroundRockFactory : IItemFactory
{
    private readonly GroundRockItem _item;

    public GroundRockFactory(GroundRockItem item)
    {
        _item = item;
    }

    public Beldetra.InteractiveItem.IBeldetraItem Item
    {
        get { return _item; }
    }

    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();
        _item.TriggerName = string.Empty;
        _item.DisplayName = "Rock".ToUpper();
        _item.ItemType = ItemTypes.POV;
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
    }
}
