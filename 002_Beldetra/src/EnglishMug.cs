/*
 * A grabbable mug whose SpecialState holds Empty or Full. Fill and Empty keep that state, the
 * display name and the MugIcon sprites in step. While the mug is inspected, a full mug tilted past
 * 60 degrees closes the inventory menus and tips over. Pickup and PickupFull attach different
 * pivots to the right hand.
 */
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Refactored;
using UnityEngine;

public class EnglishMug : GrabbableItem, IMugItem
{
	[Inject] public UseableItem TheUseableItem { get; set; }
	[Inject] public MugUsedOnGerteaJobMaker<EnglishMugItemId> TheMugUsedOnGerteaJobMaker { get; set; }
	[Inject] public MugTaskGenerator TheMugTaskGenerator { get; set; }
	[Inject] public AledSpitFinishAE TheAledSpitFinishAE { get; set; }
	[Inject] public MugTipAE MugTipAE { get; set; }

	/// <summary>
	/// A loaded Full state goes through Fill so the name and icon match it. Any other value is
	/// stored, and the current name and icon are left unchanged.
	/// </summary>
	public override void SetFromSpecialSave(int saveItemState)
	{
		SpecialState = saveItemState;

		if (IsFull())
		{
			Fill();
		}
	}

	public override void OnInspectUpdate()
	{
		if (IsFull())
		{
			var angle = Vector3.Angle(Vector3.up, ItemRender.up);
			// The angle is measured between world up and the mug's up axis, so upright gives 0 and
			// lying on its side gives 90, which tips it.
			if (angle > 60)
			{
				TheInventorySignals.CloseExamineMenu.Dispatch();
				TheInventorySignals.CloseCombineMenu.Dispatch();
				TheInventorySignals.Close.Dispatch();

				TipUpsideDown();
			}
		}

		((EnglishMugItemId)TheId).TeaRenderer.enabled = IsFull();
	}

	public bool IsFull()
	{
		return SpecialState == (int)EnglishMugItemId.EnglishMugStates.Full;
	}

	#region [IMugItem]

	public GrabbableItem GrabItem
	{
		get { return this; }
	}

	public void Pickup()
	{
		SetActivePivot(TheId.FindId<MugEnglishPickupPivotId>().transform, thePlayer.RightUnityHand);
		((EnglishMugItemId)TheId).TeaRenderer.enabled = false;

	}

	public void PickupFull()
	{
		SetActivePivot(TheId.FindId<MugEnglishPickupFullPivotId>().transform, thePlayer.RightUnityHand);
		((EnglishMugItemId)TheId).TeaRenderer.enabled = false;
	}

	/// <summary>
	/// Outside the Normal, SofaSitting and Cockpit states, the tip animation, dialogue and
	/// particles are skipped, but the mug is still emptied.
	/// </summary>
	public void TipUpsideDown()
	{
		var playerActive = ThePlayerSignals.GetState() == PlayerState.Normal ||
			ThePlayerSignals.GetState() == PlayerState.SofaSitting ||
			ThePlayerSignals.GetState() == PlayerState.Cockpit;

		if (playerActive)
		{
			MugTipAE.Mug = this;
			MugTipAE.Init();
			ParentAndZeroOut(thePlayer.RightUnityHand, true);

			if (ThePlayerSignals.GetState() == PlayerState.Normal)
			{
				((EnglishMugItemId)TheId).TipDialogue.Play();
			}
			else if (ThePlayerSignals.GetState() == PlayerState.SofaSitting)
			{
				((EnglishMugItemId)TheId).TipDialogueSofa.Play();
			}
			else if (ThePlayerSignals.GetState() == PlayerState.Cockpit)
			{
				((EnglishMugItemId)TheId).TipDialogueCockpit.Play();
			}

			((EnglishMugItemId)TheId).TipPE.Play();
		}

		Empty();
	}

	#endregion [/IMugItem]

	public void Fill()
	{
		SpecialState = (int)EnglishMugItemId.EnglishMugStates.Full;
		DisplayName = "ENGLISH'S TEA";

		var icon = Icon as MugIcon;
		icon.SetFillIcon();
	}

	public void Empty()
	{
		SpecialState = (int)EnglishMugItemId.EnglishMugStates.Empty;
		DisplayName = "ENGLISH'S CUP";

		var icon = Icon as MugIcon;
		icon.SetEmptyIcon();
	}
}
