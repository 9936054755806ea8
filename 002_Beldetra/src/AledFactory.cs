/*
 * Builds an AledItem. Make applies the shared basic-item setup, then sets Aled's display name,
 * transforms, cockpit group and animator, and finally loads the None special state. The two post
 * hooks are empty.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using UnityEngine;
using Beldetra.Loader;
using Beldetra.Story;
using System;
using System.Linq;

public class AledFactory : IItemFactory
{
	readonly AledItem _item;

	public AledFactory(AledItem item)
	{
		_item = item;
	}

	public IBeldetraItem Item
	{
		get { return _item; }
	}
	
	public void Make()
	{		
		// Runs first so that the Aled-specific values below override anything it assigns.
		new ItemFactory(_item).MakeBasicItem();
		
		_item.TriggerName = String.Empty;
		_item.DisplayName = "ALED".ToUpper();
		
		_item.ItemTransform = _item.TheId.FindId<ItemTransformId>().transform;
		_item.ItemDestination = _item.TheId.FindId<ItemDestinationId>().transform;
		_item.TheItemGroup = ItemGroup.Cockpit;
		
		_item.ResetAnimatorMachine(_item.ItemAnimators.FirstOrDefault());
		_item.Init(_item.GetAnimator());

		_item.SetFromSpecialSave((int)AledItemId.SpecialStates.None);
	}

	public void MakePostItems()
	{

	}

	public void MakePostLoad()
	{
	}
}
