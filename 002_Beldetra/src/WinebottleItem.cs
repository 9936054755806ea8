/*
 * Keeps the wine bottle unclickable until the ReleaseFrog story state is done. The factory builds
 * the standard item and then calls Init. Init listens for story-state exits and also checks
 * current story progress, so the collider is correct after loading and when the state ends during
 * play.
 */
using Beldetra.Story;
using Beldetra.Story.Model;
using System;
using Beldetra.Loader;
using System.Xml.Schema;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using strange.extensions.injector.impl;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;
using UnityEngine.UI;

[ItemFactoryLinkUp(typeof(WinebottleItem), typeof(WinebottleFactory), false)]
[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(WinebottleItem), typeof(WinebottleFactory), false)]
public class WinebottleItemId : GenericItemId<WinebottleItem>
{
}
public class WinebottleFactory : IItemFactory
{
	private readonly WinebottleItem _item;

	public WinebottleFactory(WinebottleItem item)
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
		this._item.DisplayName = "Winebottle".ToUpper();
		this._item.Init();
	}

	public void MakePostItems()
	{
	}

	public void MakePostLoad()
	{
	}
}
public class WinebottleItem : InteractiveItem
{
	private SignalHandler _signalHandler;

	[Inject]
	public StorySignals StorySignals { get; set; }

	public void Init()
	{
		this._signalHandler = new SignalHandler();
		this._signalHandler.AddActionToSignal(delegate(StoryStates state)
		{
			// Only exiting ReleaseFrog enables the collider; nothing here disables it again.
			if (state == StoryStates.ReleaseFrog)
			{
				this.MouseCollider.enabled = true;
			}
		}, this.StorySignals.OnStoryStateExit);
		// The check comes after subscribing, so a save already past ReleaseFrog starts enabled.
		if (this.StoryManager.isStateComplete(StoryStates.ReleaseFrog))
		{
			this.MouseCollider.enabled = true;
		}
		else
		{
			this.MouseCollider.enabled = false;
		}
	}
}
