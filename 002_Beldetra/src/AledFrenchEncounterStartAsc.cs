/*
 * Runs the start of an encounter as a fully controlled step. On the first Update it snaps the
 * mover to the start marker, idles it, enables its nav agent, and queues one job. That job
 * auto-moves the mover to the end marker, then clears TurnOnSpot and the AutoMove flag. Later
 * Updates tick the mover's animation and speed and its job manager. Exit clears IsInit, so the
 * next Update runs Init again.
 */
using Calratec.Extensions;
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

public class AledFrenchEncounterStartAsc : IAledSpecifiedControl
{
    [Inject] public AledMoverId aled { get; set; }

    [Inject] public AledJobMaker TheAledJobMaker { get; set; }

    [Inject] public AledStateController StateController { get; set; }

    public void Init()
    {
        aled.SetTo(Finder.FindMe<AledFrenchEncounterStartDestinationId>().transform);
        aled.StopMovementAndSetToIdle();
        aled.TheNavPair.ActivateNavAgent();
        
    
        Transform endDest = Finder.FindMe<AledFrenchEncounterEndDestinationId>().transform;
        // Stop and Clear discard any jobs already queued before the new sequence is built.
        TheAledJobMaker.Stop()
        .Clear()
        .AutoMoveAndPosition(endDest)
        .AddAction(() => { aled.TheAnimatorParams.TurnOnSpot = false;StateController.RemoveFromState(AledMoverState.AutoMove); })
        .Start();

        IsInit = true;
    }



    public bool IsInit { get; set; }
    public bool IsCompletelyControlled { get { return true; } set { } }
    public bool ShouldLookAtPlayer { get; set; }

    public void Exit()
    {
        if (IsInit)
        {
            IsInit = false;
        }
    }

    public void Update()
    {
        if (!IsInit)
        {
            Init();
            // The frame that initializes does no ticking; movement starts on the next Update.
            return;
        }

        aled.TheNavPair.SetNavAgentUpdatePosition(true);
        aled.UpdateAnimatorAndSpeedController();
        aled.TheAledJobManager.Update();
    }
}
