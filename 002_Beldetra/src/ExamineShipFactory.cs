/*
 * Builds an ExamineShipItem by applying the standard item setup, then clearing its trigger name
 * and setting an upper-cased display label. The post-items and post-load steps do nothing.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Story;

public class ExamineShipFactory : IItemFactory
{
    public IBeldetraItem Item
    {
        get
        {
            return _item;
        }
    }
    private readonly ExamineShipItem _item;

    public ExamineShipFactory(ExamineShipItem item)
    {
        _item = item;
    }

    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();

        _item.TriggerName = string.Empty;
        _item.DisplayName = "Water Cooler".ToUpper();


    }

    public void MakePostItems()
    {

    }

    public void MakePostLoad()
    {

    }
}
