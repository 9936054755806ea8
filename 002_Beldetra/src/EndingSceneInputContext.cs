/*
 * Controller input context for the ending scene. It has one Normal state that forwards the four
 * buttons and the two movement axes to the matching EndingSceneSignals.
 */
using Assets.Beldetra.IoC;
using Calratec.InputManager;
using strange.extensions.injector.impl;

public class EndingSceneInputContext : StateDrivenInputContext {
	public EndingSceneInputContext()
	: base() {
	}
	
	[Inject]
	public EndingSceneSignals EndSceneSignals { get; set; }

	public enum EndgameStates {
		Normal,
	}
	
	protected override void ConstructMap() {
		// Priority 10 here, against 2 in EndingScenePauseInputContext.
		int p = 10;
		Priority = p;
		DefaultPriority = p;

		MakeNormalState();
		
		// SetState selects a state by its integer id, so it can only follow MakeNormalState, which
		// adds that state.
		SetState((int)EndgameStates.Normal, false);
	}
	
	void MakeNormalState() {
		InputHandlingState state = new InputHandlingState((int)EndgameStates.Normal, 3);
		// EndSceneSignals is read while the map is built, so injection must already have filled
		// it.
		state.AddAction(EndSceneSignals.Examine, ButtonGameInputs.Examine);
		state.AddAction(EndSceneSignals.Inventory, ButtonGameInputs.Inventory);
		state.AddAction(EndSceneSignals.LeftAuxilliary, ButtonGameInputs.LeftAuxiliary);
		state.AddAction(EndSceneSignals.RightAuxilliary, ButtonGameInputs.RightAuxiliary);

		state.AddAction(EndSceneSignals.Move, TwoAxisGameInputs.Move);
		state.AddAction(EndSceneSignals.AuxilliaryMove, TwoAxisGameInputs.AuxiliaryMove);
		AddState(state);
	}

}
