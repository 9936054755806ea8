/*
 * Registers the telescope with the item factory. Make sets it up as a standard metal item with the
 * Scope trigger, and MakePostLoad initialises its injected animator sync group with the item.
 * Interacting queues one interact task that uses the animator launcher.
 */
using UnityEngine;
using Beldetra.Loader;
using Beldetra.InteractiveItem;

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(TelescopeItem), typeof(TelescopeFactory), false)]
[ItemFactoryLinkUp(typeof(TelescopeItem), typeof(TelescopeFactory), false)]
public class TelescopeItemId : GenericItemId<TelescopeItem>
{
}

public class TelescopeFactory : IItemFactory
{
	private readonly TelescopeItem _item;
	public TelescopeFactory(TelescopeItem item)
	{
		_item = item;
	}
	
	public IBeldetraItem Item{ get{ return _item; } }
	public void Make()
	{
		new ItemFactory(_item).MakeStandardItem ();
		_item.TriggerName = "Scope";
		_item.DisplayName = "TELESCOPE";
		_item.IsMetal = true;
	}
	public void MakePostItems()
	{
	
	}
	public void MakePostLoad()
	{
	   _item.TheTelescopeAnimatorSyncGroup.Init(_item);
	}
}

public class TelescopeItem : InteractiveItem
{
	[Inject]
	public TelescopeAnimatorSyncGroup TheTelescopeAnimatorSyncGroup{ get; set; }
	public TelescopeItem()
	{
		OnInteraction = delegate() 
		{
			// ClearJob drops anything still queued before the interact task starts.
			new ItemTasks (this).ClearJob ()
				.InteractTask (animatorLauncher, true)
				.StartJob ();
		};
	}
}
