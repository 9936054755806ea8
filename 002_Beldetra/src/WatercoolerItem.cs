/*
 * Registers the water cooler as a generic interactive item for its default level and for
 * InsideImperialise. The factory builds it as a standard item with no trigger name and an
 * upper-cased display name. The post-item and post-load steps do nothing.
 */
using Beldetra.Loader;
using System;
using System.Xml.Schema;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;
using UnityEngine.UI;

[ItemFactoryLinkUp(typeof(WatercoolerItem), typeof(WatercoolerFactory), false)]
[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(WatercoolerItem), typeof(WatercoolerFactory), false)]
public class WatercoolerItemId : GenericItemId<WatercoolerItem>
{
}
public class WatercoolerFactory : IItemFactory
{
	private readonly WatercoolerItem _item;

	public WatercoolerFactory(WatercoolerItem item)
	{
		this._item = item;
	}

	public IBeldetraItem Item
	{
		get
		{
			return this._item;
		}
	}

	public void Make()
	{
		new ItemFactory(this._item).MakeStandardItem();
		this._item.TriggerName = string.Empty;
		// ToUpper turns the name into WATER COOLER.
		this._item.DisplayName = "Water Cooler".ToUpper();
	}

	public void MakePostItems()
	{
	}

	public void MakePostLoad()
	{
	}
}
public class WatercoolerItem : InteractiveItem
{
}
