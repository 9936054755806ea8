/*
 * During the ship-exit door animation on layer 0, moves the helmet's active pivot to the left hand
 * and then to the chest. It uses pivot markers found under the helmet's Id. The chest overload
 * accepts any chest id, so it can be called directly with another chest.
 */
using UnityEngine;
using Beldetra.Player.Move;
using Beldetra.Common;
using Beldetra.Refactored;

public class PlayerPutsOnHelmetAE : AnimationEventHandler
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
        SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.OpenDoor_ExitShip);
        // The events run in order: the hand at 0.07, then the chest at 0.39.
        Add(0.07f, ParentHelmetToLeftHand);
        Add(0.39f, ParentHelmetToChestJoint);
        InitPost();
    }

    private void ParentHelmetToLeftHand()
    {
		TheHelmet.SetActivePivot(TheHelmet.TheId.FindId<HelmetLeftHandPivotId>().transform, BodyParts.LeftHand.transform);
    }

    public void ParentHelmetToChestJoint()
    {
		ParentHelmetToChestJoint(BodyParts.Chest);
    }

    public void ParentHelmetToChestJoint(EnglishChestId chest)
    {
		TheHelmet.SetActivePivot(TheHelmet.TheId.FindId<HelmetChestPivotId>().transform, chest.transform);
    }
}
