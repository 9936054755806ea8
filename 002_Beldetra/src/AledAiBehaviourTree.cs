/*
 * Each frame picks one behaviour for Aled from the state controller's mode and from checks on the
 * player, then runs it through onExecute. The behaviours are moving toward a destination,
 * stopping, a dev-controlled update and a specific-controlled update. onExecute remembers the last
 * behaviour's name and its exit action, so that exit action runs once, on the first frame a
 * different behaviour is chosen. Only stopping has a non-empty exit action.
 */
using System;
using UnityEngine;
using Beldetra;
using Beldetra.Player.Move;


public class AledAiBehaviourTree
{

    /// <summary>
    /// Starts as a no-op, so the very first onExecute call, where _previousState is null and
    /// differs from any name, runs nothing on exit.
    /// </summary>
    private Action _onExit = () => { };
    private string _previousState;
    public AledMoverId Aled;
    public bool enabled;

    public void Update()
    {
        // While disabled no behaviour runs and no exit action fires, so a stopped state stays in
        // place until re-enabled.
        if (!enabled) return;

        // When AI controlled but positioning to the camera, this branch is skipped and the dev and
        // specific checks below are tried instead.
        if (Aled.StateController.IsAiControlled() && !Aled.StateController.IsPositioningToCamera())
        {
            if (Aled.IsBesidePlayer)
                aledIsAiControlledAndBesidePlayer();
            else
                goingToSpecificDesination();
        }
        else if (Aled.StateController.IsDevControlled())
            devControlledUpdate();
        else if (Aled.StateController.IsSpecificControlled())
            aledIsInSpecificControl();
    }

    private void aledIsInSpecificControl()
    {
        if (Aled.IsBesidePlayer)
        {
            // Beside the player, full specific control always updates; otherwise seeing the
            // player, being in range or having the wheel open stops Aled.
            if (Aled.IsCompletelySpecificControlled())
                specificControlledUpdate();
            else if (Aled.TheAledSight.IsSeeingPlayer()
                  || Aled.IsWithinPlayerRange()
                  || Aled.IsWheelOpenedOnAled())
                stopAledMoving();
            else
                specificControlledUpdate();
        }
        else specificControlledUpdate();
    }

    private void aledIsAiControlledAndBesidePlayer()
    {
        // Aled keeps moving when it may pass the player with the wheel closed, or whenever the
        // player is not in its normal state; only then are sight, range and wheel checked for a
        // stop.
        if ((Aled.IsAllowedToMovePastThePlayer()
                        && !Aled.IsWheelOpenedOnAled())
                        || !Aled.ThePlayerChecks.IsPlayerInNormalState())
            goingToSpecificDesination();
        else if (Aled.TheAledSight.IsSeeingPlayer() ||
                    Aled.IsWithinPlayerRange() ||
                    Aled.IsWheelOpenedOnAled())
            stopAledMoving();
        else
            goingToSpecificDesination();
    }

    private void devControlledUpdate()
    {
        onExecute(
            "devControlledUpdate",
            Aled.DevControlledUpdate,
            () => { });
    }

    private void specificControlledUpdate()
    {
        onExecute(
            "specificControlledUpdate",
            Aled.SpecificControlledUpdate,
            () => { });
    }

    private void goingToSpecificDesination()
    {
        onExecute(
            "goingToSpecificDesination",
            Aled.GoingToSpecificDesination,
            () => { });
    }

    private void stopAledMoving()
    {
        onExecute(
            "stopAledMoving",
            Aled.FullyStopAledMoving,
            () =>
            {
                // This exit action runs only when a different behaviour takes over after stopping,
                // clearing the stopping job and setting Aled idle.
                Aled.AledStoppingJobManager.ClearJob();
                Aled.StopMovementAndSetToIdle();
            });
    }

    private void onExecute(string currentState, Action onExecute, Action newOnExit)
    {
        // The old exit action runs before the new body, and is then replaced; repeating the same
        // state name skips the exit.
        if (_previousState != currentState) _onExit();
        onExecute();
        _onExit = newOnExit;
        _previousState = currentState;
    }
}
