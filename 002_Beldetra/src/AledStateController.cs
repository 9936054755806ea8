/*
 * Keeps two separate pieces of state. The first is a master control mode (Ai, Dev or Specific); it
 * remembers the mode held before Dev so that ToPreviousControl can restore it. The second is a
 * bitwise set of mover flags. Adding or removing flags runs a callback only when the flags
 * actually change state.
 */
using System;
using Calratec.Extensions;

public class AledStateController
{
    private AledMasterState _nowMasterState;
    private AledMasterState _preMasterState;
    private AledMoverState state;

    public void ToAiControl()
    {
        _nowMasterState = AledMasterState.Ai;
    }

    /// <summary>
    /// This only leaves Dev mode; from any other mode it does nothing. For example, Specific, then
    /// ToDevControl, then ToPreviousControl gives Specific again.
    /// </summary>
    public void ToPreviousControl()
    {
        if (_nowMasterState == AledMasterState.Dev)
        {
            _nowMasterState = _preMasterState;
        }
    }

    public void ToSpecificControl()
    {
        _nowMasterState = AledMasterState.Specific;
    }

    public bool IsAiControlled()
    {
        return _nowMasterState == AledMasterState.Ai;
    }

    public void ToDevControl()
    {
        // Repeated ToDevControl calls do not overwrite the saved mode with Dev. Without this
        // check, ToPreviousControl would leave the controller stuck in Dev.
        if (_nowMasterState != AledMasterState.Dev)
        {
            _preMasterState = _nowMasterState;
        }

        _nowMasterState = AledMasterState.Dev;
    }

    public bool IsDevControlled()
    {
        return _nowMasterState == AledMasterState.Dev;
    }

    public bool IsSpecificControlled()
    {
        return _nowMasterState == AledMasterState.Specific;
    }

    public void AddToState(AledMoverState aledMoverState)
    {
        AddToState(aledMoverState, () => { });
    }

    public void AddToState(AledMoverState aledMoverState, Action initAction)
    {
        // Enum.HasFlag is true only when every bit of the argument is set. The callback therefore
        // runs if any bit is missing. A zero value never runs it.
        if (!state.HasFlag(aledMoverState))
        {
            initAction();
        }

        state |= aledMoverState;
    }

    public void RemoveFromState(AledMoverState aledMoverState)
    {
        RemoveFromState(aledMoverState, () => { });
    }

    public void RemoveFromState(AledMoverState aledMoverState, Action initAction)
    {
        // The callback needs every bit to be present. Bits that are only partly present are still
        // cleared by the next line, but no callback runs.
        if (state.HasFlag(aledMoverState))
        {
            initAction();
        }

        // Only the given bits are cleared; all other flags are kept.
        state = state & ~aledMoverState;
    }

    public bool IsPositioningToCamera()
    {
        return state.HasFlag(AledMoverState.PositionToCamera);
    }

    public bool IsBesidePlayerState()
    {
        return state.HasFlag(AledMoverState.PlayerBeside);
    }

    public bool IsInAutoMoveState()
    {
        return state.HasFlag(AledMoverState.AutoMove);
    }

    public AledMasterState GetMasterState()
    {
        return _nowMasterState;
    }

    public AledMoverState GetMoverState()
    {
        return state;
    }
}
