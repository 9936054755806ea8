/*
 * Configures an AledMugFull. Make builds the standard and grabbable parts, sets the trigger, name
 * and pivots, and hooks a dialogue signal that leaves the scene for the cockpit simulator.
 * MakePostItems registers what happens when the mug is used on Aled or on Gertea.
 */
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.Inventory;
using Beldetra.Loader;
using Beldetra.Refactored;
using Beldetra.Story;
using UnityEngine;
using UnityEngine.UI;

public class AledMugFullFactory : IItemFactory
{
	readonly AledMugFull _item;

	public AledMugFullFactory(AledMugFull item)
	{
		_item = item;
	}

	public Beldetra.InteractiveItem.IBeldetraItem Item
	{
		get { return _item; }
	}

	public void Make()
	{
		new ItemFactory(_item).MakeStandardItem();

		new GrabbableItemFactory(_item.TheId).MakeItem(_item);

		_item.TriggerName = "Grab";
		_item.DisplayName = "ALED'S TEA".ToUpper();

		_item.NextPivot = _item.PivotArea.TheActivePivot;
		// The callback argument is ignored. The game stops, the player's level state becomes
		// CockpitSitting and the session is prepared for saving, all before the simulator level
		// loads, so the new state is in the session when the level switches.
		_item.theDialogueSignalNodeSignals.StartCockpitMinigame.AddListener((System.Action callback) =>
		{
			_item.TheGameSignals.StopGame.Dispatch();
			_item.Session.TheFile.NowLevel.Player.PlayerLevelState = (int)PlayerLevelState.CockpitSitting;
			_item.SessionController.PrepSessionForSaving();
			_item.TheLevelLoader.Load(Levels.CockpitSimulator);
		});
		_item.ItemDefaultPivot = _item.TheId.FindMe<Transform>("EnglishPickUp").transform;
	}


	public void MakePostItems()
	{
		// On Aled, only a special action is swapped in: it resets and sets the hand-cup animator
		// params with EnglishMug false, then plays AledMugFullOnAled. No job is started here.
		_item.UsedOn.AddItem<AledItem>(x =>
		{
			var aledParams = new AledAnimatorParams();
			aledParams.TheAnimator = Finder.FindId<AledItemId>().GenericItem.GetAnimator();
			aledParams.EnglishMug = false;

			_item.TheUseableItem.SpecialStandardActions = new System.Collections.Generic.List<System.Action> { () =>
			{
				aledParams.ResetHandCup();
				aledParams.SetHandCup();
				Finder.FindMe<AledMugFullOnAled>().Play();
			}};
		});

		// On Gertea, the job queue is cleared and then holds only the in-position action for this
		// mug and Gertea, which starts at once.
		_item.UsedOn.AddItem<GerteaItem>(x =>
		{
			_item.TheUseableItem.SpecialStandardActions = new System.Collections.Generic.List<System.Action> { () => { Finder.FindMe<MugFullOnGertea>().Play(); } };
			_item.TheUseableItem.PlayerTriggerName = string.Empty;

			_item.TheUseableItem.TheJobManager.ClearJob();
			_item.TheUseableItem.TheJobManager.AddToJob
			(
				() => { _item.TheUseableItem.OnUseInPositionAction(_item, x); }
			);
			_item.TheUseableItem.TheJobManager.StartJob();
		});
	}

	public void MakePostLoad()
	{
	}
}
