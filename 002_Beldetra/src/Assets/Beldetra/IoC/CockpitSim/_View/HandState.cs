/*
 * Base for hand states: it holds the state key, the hand it acts on, and three callbacks for
 * entering, staying and leaving.
 */
using System;
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim._View {
  public class HandState {
    private HandStates _state;
    private IHand _hand;
    public Action OnEnter;
    public Action OnExit;
    public Action OnStay;

    public HandState(HandStates state, IHand hand)
    {
      this._state = state;
      this._hand = hand;
      // Starting each callback as a no-op means the state machine can invoke them without null
      // checks. Subclasses append with +=.
      this.OnEnter = EmptyMethod;
      this.OnExit = EmptyMethod;
      this.OnStay = EmptyMethod;
    }

    public HandStates State
    {
      get { return this._state; }
    }

    public IHand Hand
    {
      get { return this._hand; }
    }

    private void EmptyMethod() { }
  }
}
