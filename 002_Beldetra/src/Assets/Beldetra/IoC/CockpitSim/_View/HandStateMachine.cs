/*
 * Finite state machine for one hand. It owns one HandState object per HandStates value and
 * forwards each frame to the current state's OnStay. Moving between states always runs the old
 * state's OnExit, then the new state's OnEnter. It starts Locked, and Locked and Idle share the
 * resting behaviour. Once Lock has been called, Rest and Return go to Locked instead of Idle or
 * Returning.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim._View {
  public class HandStateMachine : IHandStateMachine {
    private HandStates _currentState;
    private HandState _activeState;
    private Dictionary<HandStates, HandState> _statesDictionary;
    private bool isLocked = false;
    
    public HandStateMachine(IHand hand)
    {
      this._statesDictionary = new Dictionary<HandStates, HandState>();
      // Each key may be registered once; Dictionary.Add throws on a duplicate.
      RegisterMovementState(new RestingState(HandStates.Locked, hand));
      RegisterMovementState(new RestingState(HandStates.Idle, hand));
      RegisterMovementState(new ActiveState(HandStates.Active, hand));
      RegisterMovementState(new InteractingState(HandStates.Interact, hand));
      RegisterMovementState(new ReturningState(HandStates.Returning, hand));
      
      // Every hand begins Locked and stays there until Rest or Return is called, for example
      // through GiveControl.
      SetState(HandStates.Locked);
    }
    
    public HandStates CurrentState
    {
      get { return this._currentState; }
    }
    
    /// <summary>
    /// Called from HandView.Update once per frame.
    /// </summary>
    public void Update()
    {
      if (this._activeState != null)
        _activeState.OnStay();
    }

    public bool isIdle()
    {
      // Idle and Active count as idle here; canInteract below accepts the same pair.
      return this._currentState == HandStates.Idle || this._currentState == HandStates.Active;
    }

    public bool isActive()
    {
      // Every state except Locked and Idle is treated as active.
      return this._currentState == HandStates.Active || this._currentState == HandStates.Interact
        || this._currentState == HandStates.Returning;
    }

    public bool canInteract()
    {
      return this._currentState == HandStates.Active || this._currentState == HandStates.Idle;
    }

    public void Rest()
    {
      if (this.isLocked)
      {
        this.SetState(HandStates.Locked);
      }
      else
      {
        this.SetState(HandStates.Idle);
      }
    }

    public void Activate()
    {
      this.SetState(HandStates.Active);
    }

    public void Interact()
    { 
        this.SetState(HandStates.Interact);
    }

    public void Return()
    {
      if (this.isLocked)
      {
        this.SetState(HandStates.Locked);
      }
      else
      {
        this.SetState(HandStates.Returning);
      }
    }

    /// <summary>
    /// A hand that is mid-interaction or returning keeps its state; the lock takes effect at its
    /// next Rest or Return.
    /// </summary>
    public void Lock()
    {
      this.isLocked = true;

      if (this.isIdle())
      {
        this.SetState(HandStates.Locked);
      }
    }

    public void SetState(HandStates newState)
    {
      if (this._activeState != null)
        this._activeState.OnExit();

      this._currentState = newState;
      // An unregistered key leaves the active state null, and Update then does nothing.
      this._statesDictionary.TryGetValue(newState, out this._activeState);

      if (this._activeState != null)
        this._activeState.OnEnter();
    }

    private void RegisterMovementState(HandState stateToAdd)
    {
      this._statesDictionary.Add(stateToAdd.State, stateToAdd);
    }
  }
}
