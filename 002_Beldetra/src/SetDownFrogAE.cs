/*
 * Binds the player's set-frog animator state: at 0.157 the frog moves to the right hand with the
 * OfferFrog trigger, and at 0.49 it is set down and, if FrogToDestination, sent walking.
 * UseOnAntoine runs Init; ReachDestination then sets the flag, true for cheese and false for
 * plain.
 */
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

public class SetDownFrogAE : AnimationEventHandler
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

        SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.FrenchCamp_Setfrog);
        SetAnimator(ThePlayer.TheUnityAnimator);
        SetLayer(0);
        
        Add(0.157f, grabItemToRightHand);        
        Add(0.49f, grabEnd);
        SetType(EventType.AutoRemove);
        InitPost();

        TheSignalHandler.AddActionToSignal(() =>
        {
            var playerPos = ThePlayer.theTestPlayer.ThePlayerTransformObject.TheTransform.position;
            // On entering the state, the frog's height above the player's root is stored in
            // GrabHight.
            ThePlayer.theTestPlayer.aniParams.GrabHight = (Frog.ItemRender.position - playerPos).y;
        }, TheMachineState.OnEnter);


    }
    private void grabEnd()
    {
        Frog.SetDown();
        if (FrogToDestination)
            Frog.SetDestination();
    }

    private void grabItemToRightHand()
    {
        Frog.Pickup(_rightHand, "OfferFrog", true);
    }
}
