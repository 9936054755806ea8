/*
 * Keeps Pierre's outdoor state as a saved integer and places him at the encounter spot or his
 * camp. Init runs after load and hooks the animator's lawnmower start state. Entering that state
 * starts the lawnmower and waits once for the next finished dialogue. Pierre is then put at the
 * lawnmower start, walks back to camp, and the lawnmower is swapped for bloody blades. Restoring a
 * save replays the camp or distracted placement.
 */
using Calratec.Dialog;
using Beldetra.Common;
using UnityEngine;

public class PierreItem : InteractiveItem
{
	[Inject]
	public FrenchEncounterSignals TheFrenchEncounterSignals { get; set; }

	[Inject]
	public DialogSignals DialogSignals { get; set; }
	
	public AnimatorMachine TheAnimatorMachine;
	public  PierreSurfaceACAnimatorSignals TheAnimatorSignals= new PierreSurfaceACAnimatorSignals();
	private SignalHandler _signalHandler;

	/// <summary>
	/// Each scene reference casts TheId to PierreOutsideItemId, so this item must be owned by that
	/// id type.
	/// </summary>
	private PierreMover Mover { get { return ((PierreOutsideItemId)TheId).Mover; } }
	private Lawnmower Lawnmower { get { return ((PierreOutsideItemId)TheId).Lawnmower; } }
	private Transform PierreTransform { get { return ((PierreOutsideItemId)TheId).Pierre; } }
	private Transform EncounterPosition { get { return ((PierreOutsideItemId)TheId).EncounterPosition; } }
	private Transform CampPosition { get { return ((PierreOutsideItemId)TheId).CampPosition; } }
	private Transform LawnmowerStartPosition { get { return ((PierreOutsideItemId)TheId).LawnmowerStartPosition; } }

	public override void SetFromSpecialSave(int saveItemState)
	{
		// A FirstEncounter save needs no placement and leaves Pierre where the scene put him.
		SpecialState = saveItemState;
		if (IsAtCamp)
			MoveToCamp();
		else
		if (SpecialState == (int)PierreOutsideItemId.SpecialStates.Distracted)
			SetDistracted();
	}

	private bool IsAtCamp
	{
		get
		{
			return SpecialState == (int)PierreOutsideItemId.SpecialStates.AtCamp 
				|| SpecialState == (int)PierreOutsideItemId.SpecialStates.AtCampBloody;
		}
	}

	public void Init()
	{
		TheAnimatorMachine = new AnimatorMachine(GetAnimator(), TheAnimatorSignals.GetStateList());
		_signalHandler = new SignalHandler();
		_signalHandler.AddActionToSignal(PickupLawnmower, TheAnimatorSignals.Lawnmower_LawnmowerStart.OnEnter);
	}

	public void OnDestroy() {
		if(_signalHandler!=null)_signalHandler.RemoveAll();
	}
	
	public void MoveToEncounterPosition() {
		PierreTransform.position = EncounterPosition.position;
		PierreTransform.rotation = EncounterPosition.rotation;
	}
	
	public void MoveToCamp() {
		// The first move to camp records AtCamp. A bloody state re-applies the blade swap, which
		// also runs when a save is restored through SetFromSpecialSave.
		if (SpecialState == (int)PierreOutsideItemId.SpecialStates.FirstEncounter)
			SpecialState = (int)PierreOutsideItemId.SpecialStates.AtCamp;
		else if (SpecialState == (int)PierreOutsideItemId.SpecialStates.AtCampBloody)
			ReplaceLawnmowerWithMessyBlades();

		PierreTransform.position = CampPosition.position;
		PierreTransform.rotation = CampPosition.rotation;
	}

	private void PickupLawnmower() {
		Lawnmower.SetMo();
		// The listener removes itself after the first finished dialogue, so the return trip runs
		// once per lawnmower pickup.
		DialogSignals.DialogFinished.AddListener(OnLawnmowerDialogueFinished);
	}

	private void OnLawnmowerDialogueFinished(DialogueEndData obj)
	{
		ReturnFromLawnmower();
		DialogSignals.DialogFinished.RemoveListener(OnLawnmowerDialogueFinished);
	}

	private void ReplaceLawnmowerWithMessyBlades() {
		SpecialState = (int)PierreOutsideItemId.SpecialStates.AtCampBloody;
		Lawnmower.ReplaceLawnmowerWithMessyBlades();
	}

	private void ReturnFromLawnmower() {
		PierreTransform.position = LawnmowerStartPosition.position;
		PierreTransform.rotation = LawnmowerStartPosition.rotation;
		Mover.SetDestination(CampPosition);
		ReplaceLawnmowerWithMessyBlades();
	}

	public void Exit() {
		SetDistracted();
	}

	public void SetDistracted()
	{
		SpecialState = (int) PierreOutsideItemId.SpecialStates.Distracted;
		// Distracting hides Pierre's whole owning object, and the saved state keeps him hidden
		// after a reload.
		TheId.gameObject.SetActive(false);
	}
	
	public bool IsDistracted()
	{
		return SpecialState == (int)PierreOutsideItemId.SpecialStates.Distracted;
	}

	public override void OnUpdate()
	{
		base.OnUpdate();
		
		if (TheAnimatorMachine != null) TheAnimatorMachine.Update();
	}

	public override void OnLateUpdate()
	{
		base.OnLateUpdate();
		if (TheAnimatorMachine != null) TheAnimatorMachine.LateUpdate();
	}
}
