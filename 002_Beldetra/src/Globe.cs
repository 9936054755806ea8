/*
 * Registers the globe as an interactive item, both in general and for the InsideImperialise level,
 * through GlobeFactory. The factory makes a standard item with trigger name "Atlas" and display
 * name "GLOBE". Interacting clears the item's current job and starts an interact task driven by
 * animatorLauncher.
 */
using System;
using UnityEngine;
using BGLog = BGLogging.BGLog;
using Beldetra.InteractiveItem;
using Beldetra.Loader;
using Beldetra.Common;
using Beldetra.Inventory;

[ItemFactoryLinkUp(typeof(Globe), typeof(GlobeFactory))]
[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(Globe), typeof(GlobeFactory))]
public class GlobeItemId : GenericItemId<Globe>
{

}

public class GlobeFactory : IItemFactory
{
	private readonly Globe _item;

	public GlobeFactory(Globe item)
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

        _item.TriggerName = "Atlas";
		_item.DisplayName = "Globe".ToUpper();
    }

	public void MakePostItems()
	{
	}

    public void MakePostLoad()
    {

    }
}

public class Globe : InteractiveItem
{
    public Globe() : base()
	{
        OnInteraction = () =>
		{           
            new ItemTasks(this).ClearJob().InteractTask(animatorLauncher, true).StartJob();            
		};
	}
}
