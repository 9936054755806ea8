/*
 * Pointer-driven input context for the ending scene. It maps the same four buttons to
 * EndingSceneSignals as the controller context, plus a two-axis action on input 0 that turns a
 * left or right reading into Rewind or FastForward.
 */
using Calratec.InputManager;
using strange.extensions.injector.impl;
using Assets.Beldetra.IoC;
using UnityEngine;

public class EndingScenePointerInputContext : StateDrivenPointerInputContext<PointerEventArgs> {
	
	[Inject]
	public EndingSceneSignals EndSceneSignals { get; set; }

	public enum EndgameStates {
		Normal,
	}
	
	protected override void ConstructMap() {
		int p = 10;
		Priority = p;
		DefaultPriority = p;
		
		MakeNormalState();
		
		SetState((int)EndgameStates.Normal, false);
	}
	
	void MakeNormalState() {
		PointerInputHandlingState<PointerEventArgs> state = new PointerInputHandlingState<PointerEventArgs>((int)EndgameStates.Normal, 10);
		state.AddAction(EndSceneSignals.Examine, ButtonGameInputs.Examine);
		state.AddAction(EndSceneSignals.Inventory, ButtonGameInputs.Inventory);
		state.AddAction(EndSceneSignals.LeftAuxilliary, ButtonGameInputs.LeftAuxiliary);
		state.AddAction(EndSceneSignals.RightAuxilliary, ButtonGameInputs.RightAuxiliary);

		TwoAxisAction rewindOrFastForwardAction = new TwoAxisAction();
		// Left is checked first, so if both Left and Right are set, only Rewind is dispatched; if
		// neither is set, nothing is dispatched.
		rewindOrFastForwardAction.OnStay = (x) => { if(x.Left) { EndSceneSignals.Rewind.Dispatch(); } else if (x.Right) { EndSceneSignals.FastForward.Dispatch(); } };
		state.AddTwoAxisAction(0, rewindOrFastForwardAction);
		AddState(state);
	}

}
