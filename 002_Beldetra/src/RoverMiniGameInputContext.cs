/*
 * Maps controller buttons and sticks to rover minigame signals in two states, Normal and Claw.
 * ConstructMap sets the priority to 10, lets the SetState signal switch states and exposes the
 * active state through GetState. It then builds both states and starts in Normal.
 */
using Assets.Beldetra.IoC;
using Assets.Beldetra.IoC.Game;
using Calratec.InputManager;
using Calratec.InputManager.GUI;
using UnityEngine;

public class RoverMiniGameInputContext : StateDrivenInputContext
{
	public RoverMiniGameInputContext() { }

	[Inject]
	public RoverMiniGameNormalInputSignals NormalInputSignals { get; set; }

	[Inject]
	public RoverMiniGameClawInputSignals ClawInputSignals { get; set; }

	[Inject]
	public UpdateInputs UpdateSignal { get; set; }

	[Inject]
	public LateUpdateInputs LateUpdateSignal { get; set; }

	private SignalHandler theSignalHandler = new SignalHandler();

	protected override void ConstructMap()
	{
		Priority = 10;

		theSignalHandler.AddActionToSignal<RoverMiniGameStates>(roverState => SetState((int)roverState), NormalInputSignals.SetState);
		// RoverPointerInputContext also assigns GetState, so whichever ConstructMap runs last is
		// the one that answers.
		NormalInputSignals.GetState = () => (RoverMiniGameStates)GetActiveState().State;

		MakeNormalState();
		MakeClawState();

		SetState((int)RoverMiniGameStates.Normal);
	}

	private void MakeNormalState()
	{
		// Six inputs go to the normal signal set. The claw state maps the same inputs to
		// ClawInputSignals, so subscribers can tell the modes apart by which signal fires.
		var usual = new InputHandlingState((int)RoverMiniGameStates.Normal, (int)InputConsumption.Yes);
		usual.AddAction(NormalInputSignals.Examine, ButtonGameInputs.Examine);
		usual.AddAction(NormalInputSignals.Inventory, ButtonGameInputs.Inventory);
		usual.AddAction(NormalInputSignals.LeftAuxilliary, ButtonGameInputs.LeftAuxiliary);
		usual.AddAction(NormalInputSignals.RightAuxilliary, ButtonGameInputs.RightAuxiliary);
		usual.AddAction(NormalInputSignals.Move, TwoAxisGameInputs.Move);
		usual.AddAction(NormalInputSignals.AuxilliaryMove, TwoAxisGameInputs.AuxiliaryMove);
		AddState(usual);
	}

	private void MakeClawState()
	{
		var usual = new InputHandlingState((int)RoverMiniGameStates.Claw, (int)InputConsumption.Yes);
		usual.AddAction(ClawInputSignals.Examine, ButtonGameInputs.Examine);
		usual.AddAction(ClawInputSignals.Inventory, ButtonGameInputs.Inventory);
		usual.AddAction(ClawInputSignals.LeftAuxilliary, ButtonGameInputs.LeftAuxiliary);
		usual.AddAction(ClawInputSignals.RightAuxilliary, ButtonGameInputs.RightAuxiliary);
		usual.AddAction(ClawInputSignals.Move, TwoAxisGameInputs.Move);
		usual.AddAction(ClawInputSignals.AuxilliaryMove, TwoAxisGameInputs.AuxiliaryMove);
		AddState(usual);
	}

	/// <summary>
	/// The enum values double as state ids: Normal is 0 and Claw is 1, cast to int for SetState and
	/// InputHandlingState.
	/// </summary>
	public enum RoverMiniGameStates
	{
		Normal,
		Claw,
	}
}
