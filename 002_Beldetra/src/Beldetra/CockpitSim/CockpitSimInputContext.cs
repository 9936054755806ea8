/*
 * Maps game inputs to the cockpit simulation's input signals in an input-handling state keyed by
 * CockpitISimStates. The Normal state binds Select, Cancel, Examine, Inventory, both auxiliary
 * buttons and both sticks. The End state has the same bindings except the auxiliary buttons. Both
 * states use priority 10, and Normal is added to the context and made current when the map is
 * built.
 */
using UnityEngine;
using strange.extensions.injector;
using strange.extensions.signal.impl;
using Calratec.InputManager;
using Assets.Beldetra.IoC;

namespace Beldetra.CockpitSim
{
  public class CockpitSimInputContext : StateDrivenInputContext
  {
    public enum CockpitISimStates
    {
      Normal,
      End
    }

    [Inject]
    public CockpitSimInputSignals inputSignals { get; set; }

		public CockpitSimInputContext (){}

    protected override void ConstructMap()
    {
      // Priority is set before the states are created, because each state copies it at
      // construction.
      Priority = 10;
      InputHandlingState activeState = new InputHandlingState((int)CockpitISimStates.Normal, Priority);

      activeState.AddAction(inputSignals.Select, ButtonGameInputs.Select);
      activeState.AddAction(inputSignals.Cancel, ButtonGameInputs.Cancel);
      activeState.AddAction(inputSignals.Examine, ButtonGameInputs.Examine);
      activeState.AddAction(inputSignals.Inventory, ButtonGameInputs.Inventory);

      // These auxiliary buttons reach HandMediator, which sends each one to the hand on its side.
      activeState.AddAction(inputSignals.LeftAuxilliary, ButtonGameInputs.LeftAuxiliary);
      activeState.AddAction(inputSignals.RightAuxilliary, ButtonGameInputs.RightAuxiliary);
      // Move and AuxiliaryMove feed HandMovementPlaneMediator, which steers the left and right
      // hands respectively.
      activeState.AddAction(inputSignals.Move, TwoAxisGameInputs.Move);
      activeState.AddAction(inputSignals.AuxilliaryMove, TwoAxisGameInputs.AuxiliaryMove);

      AddState(activeState);

      InputHandlingState idleState = new InputHandlingState((int)CockpitISimStates.End, Priority);
      idleState.AddAction(inputSignals.Select, ButtonGameInputs.Select);
      idleState.AddAction(inputSignals.Cancel, ButtonGameInputs.Cancel);
      idleState.AddAction(inputSignals.Examine, ButtonGameInputs.Examine);
      idleState.AddAction(inputSignals.Inventory, ButtonGameInputs.Inventory);

      idleState.AddAction(inputSignals.Move, TwoAxisGameInputs.Move);
      idleState.AddAction(inputSignals.AuxilliaryMove, TwoAxisGameInputs.AuxiliaryMove);

      SetState((int)CockpitISimStates.Normal, false);
    }
  }
}
