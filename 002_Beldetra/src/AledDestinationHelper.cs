/*
 * Holds coroutines and helpers that move Aled toward a destination transform through its
 * destination handler, nav agent, speed controller and animator parameters. The coroutines yield,
 * so a caller such as a job manager steps them frame by frame. The two wait coroutines set the
 * target. resolvePreformingBigTurn starts a turn animation when the heading is off by more than 90
 * degrees. runMoveToDestination pushes speed and auto-move checks every frame until the handler
 * reports arrival or no path. The Stop methods end movement and can snap position and rotation to
 * the planar destination.
 */
using System.Collections;
using UnityEngine;
using Calratec.ValueObjects;
using Beldetra.Common;
using Beldetra;

public class AledDestinationHelper
{
    private AledMoverId _aled;

    /// <summary>
    /// Tolerance within which the AI class MUST consider the destination as complete.  This does
    /// not necessarily mean that the character is close to the destination.
    /// </summary>
    public const float OUTER_PLANER_TOLERANCE = 0.3f;

    /// <summary>
    /// Variable tolerance within which the NavAgent class MUST consider the destination as complete.  
    /// </summary>
    public const float INNER_PLANER_TOLERANCE = 0.1f;

    /// <summary>
    /// Done tolerance for NavAgent class destination progress
    /// </summary>
    public const float FINAL_PLANER_TOLERANCE = .001f;
    DestinationState state;
    BigTurnState _bigTurnState;
    AutoMoveState _autoMoveState;
    AutoRotateState _autoRotateState;
    bool _actorTurnAndStop;

    public bool _exitTurnEarly;
    Vector3 _storedAledPosition;
    float _lerpTime;


    public AledDestinationHelper(AledMoverId aled)
    {
        _aled = aled;
    }


    public DestinationState UpdateGetToDestination()    
    { 
        state = DestinationState.normal;
        return DestinationState.normal;
    }

    private Transform Destination { get { return _aled.TheDestinationHandler.Destination; } } 

    /// <summary>
    /// Returns early when the handler already reports within distance or no path; otherwise it runs
    /// one AutoPlayerMoveChecking step.
    /// </summary>
    public void resolveMoveToDestination()
    {
        if (_aled.TheDestinationHandler.IsNavAgentWithinDistanceOrDoesntHavePath())
            return;

        _autoMoveState = AutoMoveState.is_auto_moving;

        _aled.AutoPlayerMoveChecking();
    }

    /// <summary>
    /// Sets speed, restarts the time budget toward the planar destination and stores the signed
    /// angle to the target. Turns of 90 degrees or less finish at once, with no animator change.
    /// </summary>
    public IEnumerator resolvePreformingBigTurn(Transform destination, float speed = 1f)
    {
        _aled._transformObject.SpeedMultiplier = speed;
        _aled._movementHandler.TheActorSpeedController.SetTargetSpeed(new Speed(speed));

        _aled._actorToDestination.ResetTimeAndCalculateMaxTime(_aled.GetPlanerDestination());

        var angle = _aled.transform.GetAngleRelativeTo(destination);
        _aled._transformObject.TheAngle = angle;

        bool isRotateAngleBiggerThanTurnLimit = IsRotateAngleBiggerThanTurnLimit(angle);

        // The turn angle is passed to the animator, then the coroutine waits one frame at a time
        // until layer 0 enters the turn blend tree; if it never does, the loop never ends.
        if(isRotateAngleBiggerThanTurnLimit)
        {
            _aled.TheAnimatorParams.ShouldTurn_ = true;
            _aled.TheAnimatorParams.TurnAngle = angle.degrees;
            
            while (!_aled.TheAledAnimator.IsInTurningAnimaiton())
            {
                _aled.transform.ZeroOutEularXZ();
                yield return null;
            }

            // ShouldTurn_ is cleared only after the turn state is seen, and TurnOnSpot is set
            // before a last yielded frame.
            _aled.TheAnimatorParams.ShouldTurn_ = false;
            _aled.TheAnimatorParams.TurnOnSpot = true;
            yield return null;
        }
    }

    public static bool IsRotateAngleBiggerThanTurnLimit(Angle angle)
    {
        // Strictly greater: exactly 90 or -90 degrees does not count, while 91 or -135 does.
        return Mathf.Abs(angle.degrees) > 90;
    }


    public IEnumerator waitForNavAgentEnabledAndSetDestination(Transform destination)
    {
        // Polls at end of frame until the nav agent is enabled, then sets the destination once.
        while (!_aled.TheNavPair.IsNavAgentEnabled())
        {
            yield return new WaitForEndOfFrame();
        }
        setDestination(destination);
    }

    private void setDestination(Transform theDestination)
    {
        _aled.TheDestinationHandler.SetDestination(theDestination);
    }

    public IEnumerator waitForDestinationToSet(Transform destination)
    {
        var navAgent = _aled.TheDestinationHandler.TheNavMeshAgent;

        // Re-sends the destination every frame until the agent has a path and the handler's set
        // flag is true.
        while (!navAgent.hasPath  || !_aled.TheDestinationHandler._destinationHasBeenSet)
        {
            setDestination(destination);

            yield return new WaitForEndOfFrame();

            // Also leaves when the flag is set and the handler reports within distance or no path,
            // covering a target already reached where no path would appear.
            if (_aled.TheDestinationHandler.IsNavAgentWithinDistanceOrDoesntHavePath()
                && _aled.TheDestinationHandler._destinationHasBeenSet)
                break;
        }
    }

    public IEnumerator runMoveToDestination(float speed = 1f)
    {
        // TurnOnSpot is set even when the loop below never runs because arrival is already
        // reported on entry.
        _aled.TheAledAnimator.theAnimatorDriver.TurnOnSpot = true;
        while (!_aled.TheDestinationHandler.IsNavAgentWithinDistanceOrDoesntHavePath())
        {
            // Speed, multiplier and target speed are rewritten on every frame of the move, not
            // once.
            _aled._transformObject.TheSpeed = new Speed(speed);
            _aled._transformObject.SpeedMultiplier = speed;
            _aled._movementHandler.TheActorSpeedController.SetTargetSpeed(new Speed(speed));

            _aled.AutoPlayerMoveChecking();
            yield return null;
        }
    }

    public void StopAled()
    {
        _aled.StopMovementAndSetToIdle();
    }

    public void StopAledAndPosition()
    {
        StopAled();
        // Position snaps to the planar destination only after movement has stopped.
        _aled.transform.SetPlanerTo(_aled.GetPlanerDestination());
    }

    public void StopAledAndPositionAndRotate()
    {
        StopAledAndPosition();
        // Rotation is then set from the same planar destination.
        _aled.transform.SetRotation(_aled.GetPlanerDestination());
    }

    public void UpdateLogs()
    {
    }

    public IEnumerator AutoPositionPlayerTask(Transform destination)
    {
        // Steps a fresh AutoPositionMachine and yields each of its values, so this helper's
        // enumerator stands in for it.
        var runner = new AutoPositionMachine(_aled).AutoPositionPlayerTask(destination);
        while (runner.MoveNext()) yield return runner.Current;
    }
}
