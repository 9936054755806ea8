/*
 * Binds the player's lift-frog animator state: at 9.3/60 (about 0.155) the frog moves to the right
 * hand with the LiftFrog trigger, and at 38.1/60 (about 0.635) it is collected. Init clears
 * earlier events first, so ReachDestination can call it on each plain-frog use.
 */
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

public class PickUpFromAE : AnimationEventHandler
{
    public FrogItem Frog;

    [Inject]
    public IPlayerMoveMono ThePlayer { get; set; }

    private Transform _rightHand;

    public bool FrogToDestination = false;

    public override void Init()
    {
        TheAnimatorEvents.Clear();
        _rightHand = ThePlayer.RightUnityHand;

        SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.FrenchCamp_Liftfrog);
        SetAnimator(ThePlayer.TheUnityAnimator);
        SetLayer(0);

        Add(9.3f / 60f, grabItemToRightHand);
        Add(38.1f / 60f, grabEnd);
        SetType(EventType.AutoRemove);
        InitPost();

        TheSignalHandler.AddActionToSignal(() =>
        {
            var playerPos = ThePlayer.theTestPlayer.ThePlayerTransformObject.TheTransform.position;
            // On entering the state, the frog's height above the player's root is passed to the
            // animator as GrabHight.
            ThePlayer.theTestPlayer.aniParams.GrabHight = (Frog.ItemRender.position - playerPos).y;            
        }, TheMachineState.OnEnter);
    }

    private void grabEnd()
    {        
        Frog.Collect();
    }

    private void grabItemToRightHand()
    {
        Frog.Pickup(_rightHand, "LiftFrog", true);
    }
}
