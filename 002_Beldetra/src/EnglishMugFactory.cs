/*
 * Configures an EnglishMug: it builds the standard and grabbable parts, labels the mug, ties
 * pickup to the FindCup story state and registers its uses. On Aled and on Gertea, whether the mug
 * is full or empty picks the branch.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Story;
using UnityEngine;
using UnityEngine.UI;

public class EnglishMugFactory : IItemFactory
{
	readonly EnglishMug _item;

	public EnglishMugFactory(EnglishMug item)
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

		new GrabbableItemFactory(_item.TheId).MakeItem(_item);

		_item.TriggerName = "Grab";
		_item.DisplayName = "ENGLISH'S MUG".ToUpper();

		_item.StoryStateToProgressWhenPickedUp = StoryStates.FindCup;

		makeUse();
	}

	public void MakePostItems()
	{
	}

	public void MakePostLoad()
	{
	}

	void makeUse()
	{
		// A full mug on Aled gives the spit-finish handler this mug and sets hand-cup params with
		// EnglishMug true, then MugTaskGenerator decides the rest. An empty one only plays
		// UseEmptyCupAled.
		_item.UsedOn.AddItem<AledItem>(x =>
		{
			if (_item.IsFull())
			{
				var usedItem = _item.TheUseableItem;

				var aledParams = new AledAnimatorParams();
				aledParams.TheAnimator = Finder.FindId<AledItemId>().GenericItem.GetAnimator();
				aledParams.EnglishMug = true;

				_item.TheAledSpitFinishAE.EnglishMugFull = _item;
				_item.TheAledSpitFinishAE.Init();

				_item.TheUseableItem.SpecialStandardActions = new System.Collections.Generic.List<System.Action> { () =>
				{
					aledParams.ResetHandCup();
					aledParams.SetHandCup();
					Finder.FindMe<EnglishMugFullOnAled>().Play();
				}};

				_item.TheMugTaskGenerator.UseOnAled(_item, usedItem, x);
			}
			else
			{
				_item.TheId.FindMe<UseEmptyCupAled>().Play();
			}
		});

		// A full mug on Gertea runs the in-position action straight away. An empty one starts the
		// fill sequence through MugUsedOnGerteaJobMaker.
		_item.UsedOn.AddItem<GerteaItem>(x =>
		{
			if (_item.IsFull())
			{
				_item.TheUseableItem.SpecialStandardActions = new System.Collections.Generic.List<System.Action> { () => { Finder.FindMe<MugFullOnGertea>().Play(); } };
				_item.TheUseableItem.PlayerTriggerName = string.Empty;

				_item.TheUseableItem.TheJobManager.ClearJob();
				_item.TheUseableItem.TheJobManager.AddToJob
				(
					() => { _item.TheUseableItem.OnUseInPositionAction(_item, x); }
				);
				_item.TheUseableItem.TheJobManager.StartJob();
			}
			else
			{
				_item.TheMugUsedOnGerteaJobMaker.Setup(x, _item);
				_item.TheMugUsedOnGerteaJobMaker.StartJob();
			}
		});
	}
}
