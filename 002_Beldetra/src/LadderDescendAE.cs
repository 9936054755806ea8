/*
 * Ladder-descend camera events on the player's Ladder_LadderDescend state, layer 0. At the start
 * the player switches to HatchLadder, and at 0.45 to HatchLadderNoCam. HatchDescendLadderAE
 * watches the same state, and HatchItem initialises both.
 */
using Beldetra.Common;
using Beldetra.Player.Move;
using Beldetra.Refactored;
using strange.extensions.injector.api;
using UnityEngine;

public class LadderDescendAE : AnimationEventHandler
{
    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    [Inject]
    public PlayerSignals ThePlayerSignals { get; set; }

    public override void Init()
    {
        SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.Ladder_LadderDescend);
        SetAnimator(thePlayer.TheUnityAnimator);
        SetLayer(0);

        Add(0f, SetHatchCamera);
        Add(0.45f, ReturnCamera);

        SetType(EventType.Continous);
        InitPost();
    }

    public void SetHatchCamera()
    {
        ThePlayerSignals.SetState.Dispatch(PlayerState.HatchLadder);
    }

    public void ReturnCamera()
    {
        // Moves to HatchLadderNoCam rather than Normal, unlike HatchStuckAE's return.
        ThePlayerSignals.SetState.Dispatch(PlayerState.HatchLadderNoCam);
    }
}
