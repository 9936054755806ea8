/*
 * Builds Antoine's item. Make applies the standard item setup, then moves the mouse collider under
 * the Id's parent, clears the trigger name and sets an upper-case display name. MakePostLoad then
 * runs Init.
 */
using Beldetra.InteractiveItem;

public class AntoineFactory : IItemFactory
{
	private readonly AntoineItem _item;

	public AntoineFactory(AntoineItem item)
	{
		_item = item;
	}

	public IBeldetraItem Item => _item;

	public void Make()
	{
		new ItemFactory(_item).MakeStandardItem();
		_item.MouseCollider.transform.parent = _item.TheId.transform.parent;
		_item.TriggerName = string.Empty;
		_item.DisplayName = "Antoine".ToUpper();
	}

	public void MakePostItems()
	{
	}

	public void MakePostLoad()
	{
		_item.Init();
	}
}
