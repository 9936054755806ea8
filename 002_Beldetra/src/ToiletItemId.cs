/*
 * Registers the toilet with the item factory as a plain standard item with an empty trigger name
 * and the display name TOILET. The factory's post steps and the item's constructor do nothing, so
 * the item keeps InteractiveItem's own behaviour.
 */
using UnityEngine;
using Beldetra.Loader;
using Beldetra.InteractiveItem;

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(Toilet), typeof(ToiletFactory), false)]
[ItemFactoryLinkUp(typeof(Toilet), typeof(ToiletFactory), false)]
public class ToiletItemId : GenericItemId<Toilet>
{
}

public class ToiletFactory : IItemFactory
{
	private readonly Toilet _item;
	public ToiletFactory(Toilet item)
	{
		_item = item;
	}
	
	public IBeldetraItem Item{ get{ return _item; } }
	public void Make()
	{
		new ItemFactory(_item).MakeStandardItem ();
		_item.TriggerName = string.Empty;
		_item.DisplayName = "Toilet".ToUpper();
	}
	public void MakePostItems()
	{
	
	}
	public void MakePostLoad()
	{
	
	}
}

public class Toilet : InteractiveItem
{

	public Toilet()
	{
	}
}
