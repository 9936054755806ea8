/*
 * Reverses putting the helmet on, during the ship-entry door animation on layer 0. The active
 * pivot moves to the right hand at 0.55, then under the pivot area's transform at the default
 * pivot at 0.86.
 */
using UnityEngine;
using Beldetra.Player.Move;
using Beldetra.Common;
using Beldetra.Refactored;

public class PlayerTakesOffHelmetAE : AnimationEventHandler
{
    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }
	[Inject]
	public PlayerBodyParts BodyParts { get; set; }
	[Inject]
	public HelmetItem TheHelmet { get; set; }

	public override void Init()
	{
		SetLayer(0);
		SetAnimator(thePlayer.TheUnityAnimator);
		SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.OpenDoor_EnterShip);
		Add(0.55f, ParentHelmetToRightHand);
		Add(0.86f, ParentHelmetToItemDefault);
		InitPost();
	}

	private void ParentHelmetToItemDefault()
	{
		// If no default pivot was found, this does nothing and the helmet stays in the right hand.
		TheHelmet.SetActivePivot(TheHelmet.ItemDefaultPivot, TheHelmet.PivotArea.TheTransform);
	}

	private void ParentHelmetToRightHand()
    {
		TheHelmet.SetActivePivot(TheHelmet.TheId.FindId<HelmetRightHandPivotId>().transform, BodyParts.RightHand.transform);
    }
}
