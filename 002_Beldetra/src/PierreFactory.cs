/*
 * Builds Pierre's item as a standard item with no trigger name and the display name PIERRE, then
 * runs its animator setup once loading has finished.
 */
using Beldetra.InteractiveItem;
using Beldetra.Loader;

public class PierreFactory : IItemFactory
{
	private readonly PierreItem _item;
	public IBeldetraItem Item { get { return _item; } }

	public PierreFactory(PierreItem item)
	{
		_item = item;
	}

	public void Make()
	{
		new ItemFactory(_item).MakeStandardItem();
		_item.TriggerName = string.Empty;
		_item.DisplayName = "Pierre".ToUpper();
	}

	public void MakePostItems()
	{
	}

	public void MakePostLoad()
	{
		_item.Init();
	}
}
