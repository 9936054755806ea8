/*
 * The pointer counterpart of RoverMiniGameInputContext, with the same priority, the same
 * state-signal hookup and the same Normal and Claw states. It is built from
 * PointerInputHandlingState and PC pointer inputs instead. It also wires SetState and GetState, so
 * both contexts switch together on SetState.
 */
using Assets.Beldetra.IoC;
using Assets.Beldetra.IoC.Game;
using Calratec.InputManager;
using strange.extensions.signal.impl;

public class RoverPointerInputContext : StateDrivenPointerInputContext<PointerEventArgs>
{
	public RoverPointerInputContext() { }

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

		theSignalHandler.AddActionToSignal<RoverMiniGameInputContext.RoverMiniGameStates>(roverState => SetState((int)roverState), NormalInputSignals.SetState);
		NormalInputSignals.GetState = () => (RoverMiniGameInputContext.RoverMiniGameStates)GetActiveState().State;

		MakeNormalState();
		MakeClawState();

		// Both contexts start in Normal, so their GetState answers agree at first.
		SetState((int)RoverMiniGameInputContext.RoverMiniGameStates.Normal);
	}

	private void MakeNormalState()
	{
		var usual = new PointerInputHandlingState<PointerEventArgs>((int)RoverMiniGameInputContext.RoverMiniGameStates.Normal, (int)InputConsumption.Yes);
		usual.AddAction(NormalInputSignals.Examine, ButtonGameInputs.Examine);
		usual.AddAction(NormalInputSignals.Inventory, ButtonGameInputs.Inventory);
		// In Normal, the PC rover-mode switch fires LeftAuxilliary, and PC rover movement goes to
		// MoveRover rather than Move; no AuxiliaryMove is mapped here.
		usual.AddAction(NormalInputSignals.LeftAuxilliary, ButtonGameInputs.PCSwitchRoverMode);
		usual.AddAction(NormalInputSignals.MoveRover, TwoAxisGameInputs.PCRoverMove);
		AddState(usual);
	}

	private void MakeClawState()
	{
		var usual = new PointerInputHandlingState<PointerEventArgs>((int)RoverMiniGameInputContext.RoverMiniGameStates.Claw, (int)InputConsumption.Yes);
		usual.AddAction(ClawInputSignals.Examine, ButtonGameInputs.Examine);
		usual.AddAction(ClawInputSignals.Inventory, ButtonGameInputs.Inventory);
		usual.AddAction(ClawInputSignals.LeftAuxilliary, ButtonGameInputs.PCSwitchRoverMode);
		// In Claw, PC rover movement feeds Move, and AuxiliaryMove is mapped as well, unlike in
		// the normal pointer state.
		usual.AddAction(ClawInputSignals.Move, TwoAxisGameInputs.PCRoverMove);
		usual.AddAction(ClawInputSignals.AuxilliaryMove, TwoAxisGameInputs.AuxiliaryMove);
		AddState(usual);
	}
}
