/*
 * Runs Aled's screwdriver pick-up through callbacks on Aled's own animator during the
 * Screwdriver_TakeScrewdriver state. The constructor looks up the scene ids once. Init then
 * fetches the screwdriver item and registers the callbacks, so it must run before they can fire.
 */
using UnityEngine;
using Beldetra.Common;
using Beldetra.Player.Move;
using strange.extensions.injector.api;

public class AledTakeScrewdriverAE : AnimationEventHandler
{
	[Inject] public AledItem Aled { get; set; }
	private ScrewDriverItem _item;
	private AledLeftHandId _aledLeftHand;
	private AledRightHandId _aledRightHand;
	private ScrewdriverAledLeftHandPivotId _aledLeftHandPivot;
	private ScrewdriverMotorId _motorId;
	public AledTakeScrewdriverAE()
	{
		var screwDriverId = Finder.FindId<ScrewdriverItemId> ();
		_aledLeftHand = Finder.FindId<AledLeftHandId> ();
		_aledRightHand = Finder.FindId<AledRightHandId> ();
		_aledLeftHandPivot = screwDriverId.FindId<ScrewdriverAledLeftHandPivotId> ();
		_motorId = screwDriverId.FindId<ScrewdriverMotorId> ();
	}
	public override void Init ()
	{
		_item = Finder.FindId<ScrewdriverItemId> ().GenericItem;
		SetMachineState (Aled.TheAnimatorSignals.Screwdriver_TakeScrewdriver);
		SetLayer (0);
		SetAnimator (Aled.GetAnimator ());
		// 0.245 comes before 0.47, so the screwdriver is pivoted into Aled's left hand before its
		// motor is reparented to Aled's right hand.
		Add (0.245f, AledPickup);
		Add (0.47f, BreakOffMotor);

		InitPost ();
	}

	void AledPickup ()
	{
		_item.SetActivePivot (_aledLeftHandPivot.transform, _aledLeftHand.transform);		
	}
	void BreakOffMotor ()
	{
		_motorId.transform.SetParent (_aledRightHand.transform);
	}
		
}
