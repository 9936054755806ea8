/*
 * Registers the vacuum as a standard metal item shown as INCONSPICUOUS DOOR. Its animation sync
 * group is injected into the id rather than the item, so MakePostLoad reaches it through the
 * item's id, gives it the item and initialises it.
 */
using UnityEngine;
using Beldetra.Loader;
using Beldetra.InteractiveItem;
using strange.extensions.injector.api;

[ItemFactoryLinkUp(typeof(VacuumItem), typeof(VacuumFactory), false)]
[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(VacuumItem), typeof(VacuumFactory), false)]
public class VacuumItemId : GenericItemId<VacuumItem>
{
	[Inject] public VacuumAnimationSyncGroup TheVacuumAnimationSyncGroup { get; set; }
}

public class VacuumFactory : IItemFactory
{	
	private readonly VacuumItem _item;
	public VacuumFactory(VacuumItem item)
	{
		_item = item;
	}
	public IBeldetraItem Item{ get{ return _item; } }
	public void Make()
	{
		new ItemFactory(_item).MakeStandardItem ();
		
		_item.TriggerName = "Vacuum";
		_item.DisplayName = "INCONSPICUOUS DOOR";
		_item.IsMetal = true;
	}
	public void MakePostItems()
	{
	}
	public void MakePostLoad()
	{
		var e = ((VacuumItemId)_item.TheId).TheVacuumAnimationSyncGroup;
		e.SetItem (_item);
		e.Init();
	}
}
