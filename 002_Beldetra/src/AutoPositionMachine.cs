/*
 * Brings a mover to a destination transform as a coroutine. The caller must step it once per
 * frame. It first resets timing, records the angle to the destination and turns root motion off.
 * If the mover is not already there in the plane, it either waits through a turn animation (when
 * the angle exceeds the turn limit) or goes straight to a per-frame snap loop. It ends by stopping
 * the mover, placing it on the destination plane and copying the destination's rotation.
 */
using System.Collections;
using Calratec.Extensions;
using Beldetra.Common;
using UnityEngine;

public class AutoPositionMachine
{
    private readonly AledMoverId _aled;
    
    public AutoPositionMachine(AledMoverId aled)
    {
        _aled = aled;
    }

    public IEnumerator AutoPositionPlayerTask(Transform destination)
    {
        _aled._actorToDestination.ResetTimeAndCalculateMaxTime(destination);
        _aled._transformObject.TheAngle = _aled.transform.GetAngleTo(destination);

        _aled.TheAnimator.applyRootMotion = false;
        
        // When the mover is already in place, the turn and the snap loop are skipped, but the
        // final stop and the rotation copy still run.
        if (!_aled.transform.IsAtFullPlaner(destination))
        {
            bool shouldTurn = _aled.isRotateAngleBiggerThanTurnLimit();

            _aled.TheAnimatorParams.TurnOnSpot = false;

            if (shouldTurn)
            {
                _aled.TheAnimatorParams.ShouldTurn_ = shouldTurn;
                _aled.TheAnimatorParams.TurnAngle = _aled._transformObject.TheAngle.degrees;
                _aled.TheAnimator.applyRootMotion = false;

                // The turn request is held until the animator enters a turning state, and pitch
                // and roll are flattened each frame meanwhile.
                while (!_aled.TheAledAnimator.IsInTurningAnimaiton())
                {
                    _aled.transform.ZeroOutEularXZ();
                    yield return null;
                }

                while (_aled.TheAledAnimator.IsInTurningAnimaiton())
                {
                    // The request flag is cleared on every frame once turning has begun, while the
                    // position keeps updating.
                    _aled.TheAnimatorParams.ShouldTurn_ = false;

                    _aled.UpdatePositionAled();
                    yield return null;
                }

                _aled.TheAnimator.applyRootMotion = false;
                _aled.TheAnimatorParams.ShouldTurn_ = false;

                // The nested enumerator is stepped by hand so that its yields pass through to this
                // coroutine's caller.
                var run = runPositionToFullPlaner(destination);
                while (run.MoveNext())
                {
                    yield return run.Current;
                }
            }
            else
            {
                var run = runPositionToFullPlaner(destination);
                while (run.MoveNext())
                {
                    yield return run.Current;
                }
            }
        }

        StopAledAndPositionAndRotate(destination);
    }

    public void StopAledAndPositionAndRotate(Transform destination)
    {
        StopAledAndPosition(destination);
    
        _aled.transform.SetRotation(destination);
    }

    public void StopAled()
    {
        _aled.StopMovementAndSetToIdle();
    }
    
    public void StopAledAndPosition(Transform destination)
    {
        // The mover is stopped before it is placed, so no leftover movement shifts it afterward.
        StopAled();

        _aled.transform.SetPlanerTo(destination);
    }

    private IEnumerator runPositionToFullPlaner(Transform destination)
    {
        _aled.TheAnimatorParams.TurnOnSpot = true;
    
        // On each frame, the nav agent is disabled, the position is updated, the mover is set to
        // the destination and flattened. This repeats until IsAtFullPlaner reports arrival.
        while (!_aled.transform.IsAtFullPlaner(destination))
        {
            _aled.TheNavPair.SetNavAgentEnabled(false);
            _aled.UpdatePositionAled();
            _aled.SetTo(destination);
            _aled.transform.ZeroOutEularXZ();
        
            yield return null;
        }
    }
}
