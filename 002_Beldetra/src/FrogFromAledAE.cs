/*
 * Binds two timed callbacks to the player's grab-frog animator state: at 0.126 the frog is
 * parented to the right hand with the TakeFrog trigger, and at 38.1/60 (about 0.635) it is
 * collected into the inventory. Frog must be assigned before Init; FrogItem.Init does both.
 */
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

public class FrogFromAledAE : AnimationEventHandler
{
    public FrogItem Frog;

    [Inject]
    public IPlayerMoveMono ThePlayer { get; set; }

    private Transform _rightHand;

    public bool FrogToDestination = false;

    public override void Init()
    {
        _rightHand = ThePlayer.RightUnityHand;

        SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.Inventory_GrabFrog);
        SetAnimator(ThePlayer.TheUnityAnimator);
        SetLayer(0);
        Add(0.126f, grabItemToRightHand);
        Add(38.1f / 60f, grabEnd);

        SetType(EventType.Continous);

        InitPost();
    }

    private void grabEnd()
    {
        Frog.Collect();
    }

    private void grabItemToRightHand()
    {
        Frog.Pickup(_rightHand, "TakeFrog");
    }
}
