/*
 * Scripts the toaster's own animation during the BaseLayer_Toaster state: sound at the start, the
 * first and then the second subtitle, hiding them, and near the end releasing the toast slices.
 * Init must run first because it fills the toaster field that the subtitle callbacks read.
 */
using UnityEngine;
using Beldetra;
using System.Collections.Generic;
using Beldetra.Common;

public class ToasterInteractionAE : AnimationEventHandler
{
	ToasterItem toaster;
	public override void Init ()
	{
		toaster = Finder.FindId<ToasterItemId> ().GenericItem;
		var toasterSignals = toaster.TheAnimatorSignals;

		SetMachineState (toasterSignals.BaseLayer_Toaster);
		SetAnimator (toaster.GetAnimator ());
		SetLayer (0);

		Add (0.0f, PlaySFX);

		Add (0.4f, ShowFirstSubtitle);
		Add (0.55f, ShowSecondSubtitle);
		Add (0.7f, DisableSubitltes);
		Add (0.98f, UnparentToastSlices);

		InitPost ();
	}
	public void PlaySFX ()
	{
		Finder.FindId<ToasterSFXId>().Sfx.Play();
	}
	public void ReturnToasterToHolding ()
	{
		Finder.FindId<ToasterItemId> ().GenericItem.ReturnIdToItemToHolding ();
	}
	public void UnparentToastSlices ()
	{
		List<ToastSliceId> toast = Finder.FindAll<ToastSliceId> ();
		foreach (var slice in toast) 
		{
			slice.UnparentToast();
			// The slice object is deactivated only after UnparentToast has moved the pieces under
			// the root.
			slice.gameObject.SetActive(false);
		}
	}
	public void ShowFirstSubtitle ()
	{
		toaster.SubtitleCanvas.ShowFirstSubtitle ();
	}
	public void ShowSecondSubtitle ()
	{
		toaster.SubtitleCanvas.ShowSecondSubtitle ();
	}
	public void DisableSubitltes ()
	{
		toaster.SubtitleCanvas.DisableSubitltes ();
	}
}
