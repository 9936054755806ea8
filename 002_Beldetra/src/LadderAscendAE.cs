/*
 * Drives camera and door cues along the player's ladder-ascend animation state on layer 0. At
 * offset 0 the corridor door-enter signal fires. At 0.3 the player state becomes HatchLadder,
 * whose enter and exit HatchLadderCameraMediator listens for. At 0.75 ReturnCamera hands control
 * back to the main camera.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using BGLog = BGLogging.BGLog;
using Beldetra.Common;
using Beldetra.Player.Move;
using Beldetra.Refactored;
using System;
using UnityEngine;

public class LadderAscendAE : AnimationEventHandler
{
    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }
    [Inject]
    public PlayerSignals ThePlayerSignals { get; set; }
    [Inject]
    public LerpCurrentCamera LerpCurrentCameraSignal { get; set; }
    [Inject]
    public BasementCinemaSignals BasementSignals { get; set; }
    [Inject]
    public CorridorCinemaSignals CorridorSignals { get; set; }

    public override void Init()
    {
        this.SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.Ladder_LadderAscend);
        this.SetAnimator(thePlayer.TheUnityAnimator);
        this.SetLayer(0);

        Add(0, new Action(this.DoorEnter));
        Add(0.3f, new Action(this.SetHatchCamera));
        Add(0.75f, new Action(this.ReturnCamera));

        this.SetType(EventType.Continous);
        InitPost();
    }



    public void DoorEnter()
    {
        this.CorridorSignals.OnDoorEnter.Dispatch();
    }

    public void SetHatchCamera()
    {
        this.ThePlayerSignals.SetState.Dispatch(PlayerState.HatchLadder);
    }

    /// <summary>
    /// Switching to HatchLadderNoCam moves the player off HatchLadder. The main camera is lerped
    /// only when Camera.main exists, while the basement door-exit signal fires either way.
    /// </summary>
    public void ReturnCamera()
    {
        var theCamera = Camera.main;

        this.ThePlayerSignals.SetState.Dispatch(PlayerState.HatchLadderNoCam);

        if (theCamera != null)
        {
            this.LerpCurrentCameraSignal.Dispatch(theCamera);
        }

        BasementSignals.OnDoorExit.Dispatch();
    }
}
