/*
 * Declares the inventory animator's states as named fields and hands them out through
 * GetStateList, as part of implementing ISignalsGroup. Each field pairs a dotted state path with a
 * fixed integer. The class holds no other state and has no call order to respect. The list is
 * rebuilt from the fields on every call, so a field that is declared but not added there never
 * reaches whatever reads the group.
 */
using System.Collections.Generic;

public class InventoryACAnimatorSignals : Calratec.Signals.ISignalsGroup
{
	/// <summary>
	/// The path is the layer, then any sub-state-machine names, then the state, all joined by dots.
	/// The field name keeps only the innermost container before the underscore and drops dashes and
	/// spaces, so "Base Layer.Open-Idle" becomes BaseLayer_OpenIdle and "Base Layer.Pop Active
	/// Item" becomes BaseLayer_PopActiveItem. The integer is passed through unchanged.
	/// </summary>
	public Calratec.Signals.SignalStateMachineState BaseLayer_Open = new Calratec.Signals.SignalStateMachineState("Base Layer.Open", 759002824);
	public Calratec.Signals.SignalStateMachineState BaseLayer_Close = new Calratec.Signals.SignalStateMachineState("Base Layer.Close", 1468850498);
	public Calratec.Signals.SignalStateMachineState BaseLayer_Equip = new Calratec.Signals.SignalStateMachineState("Base Layer.Equip", -1224826058);
	public Calratec.Signals.SignalStateMachineState BaseLayer_Idle = new Calratec.Signals.SignalStateMachineState("Base Layer.Idle", 1432961145);
	public Calratec.Signals.SignalStateMachineState BaseLayer_OpenIdle = new Calratec.Signals.SignalStateMachineState("Base Layer.Open-Idle", 965323241);
	public Calratec.Signals.SignalStateMachineState BaseLayer_Use = new Calratec.Signals.SignalStateMachineState("Base Layer.Use", 175063250);
	public Calratec.Signals.SignalStateMachineState BaseLayer_OpenMoth = new Calratec.Signals.SignalStateMachineState("Base Layer.Open-Moth", 1175729595);
	public Calratec.Signals.SignalStateMachineState BaseLayer_OpenNothing = new Calratec.Signals.SignalStateMachineState("Base Layer.Open-Nothing", -790133106);
	public Calratec.Signals.SignalStateMachineState BaseLayer_PopActiveItem = new Calratec.Signals.SignalStateMachineState("Base Layer.Pop Active Item", -1580126786);
	public Calratec.Signals.SignalStateMachineState BaseLayer_IdleNoOpen = new Calratec.Signals.SignalStateMachineState("Base Layer.IdleNoOpen", -495744713);
	public Calratec.Signals.SignalStateMachineState BaseLayer_FalseEquip = new Calratec.Signals.SignalStateMachineState("Base Layer.FalseEquip", -75578553);
	/// <summary>
	/// These nine states sit one level down in the Selection sub-machine, so the field prefix is
	/// Selection rather than BaseLayer. They are declared in the order 1, 6, 3, 4, 2, 9, 7, 5, 8,
	/// and GetStateList copies that order. As a result Select1 lands at index 11 and Select2 at
	/// index 15, not in numeric order.
	/// </summary>
	public Calratec.Signals.SignalStateMachineState Selection_Select1 = new Calratec.Signals.SignalStateMachineState("Base Layer.Selection.Select1", 1354259740);
	public Calratec.Signals.SignalStateMachineState Selection_Select6 = new Calratec.Signals.SignalStateMachineState("Base Layer.Selection.Select6", -824391489);
	public Calratec.Signals.SignalStateMachineState Selection_Select3 = new Calratec.Signals.SignalStateMachineState("Base Layer.Selection.Select3", -1095353296);
	public Calratec.Signals.SignalStateMachineState Selection_Select4 = new Calratec.Signals.SignalStateMachineState("Base Layer.Selection.Select4", 550676883);
	public Calratec.Signals.SignalStateMachineState Selection_Select2 = new Calratec.Signals.SignalStateMachineState("Base Layer.Selection.Select2", -911143770);
	public Calratec.Signals.SignalStateMachineState Selection_Select9 = new Calratec.Signals.SignalStateMachineState("Base Layer.Selection.Select9", 1583600942);
	public Calratec.Signals.SignalStateMachineState Selection_Select7 = new Calratec.Signals.SignalStateMachineState("Base Layer.Selection.Select7", -1176766423);
	public Calratec.Signals.SignalStateMachineState Selection_Select5 = new Calratec.Signals.SignalStateMachineState("Base Layer.Selection.Select5", 1473616133);
	public Calratec.Signals.SignalStateMachineState Selection_Select8 = new Calratec.Signals.SignalStateMachineState("Base Layer.Selection.Select8", 694478264);
	/// <summary>
	/// These states are two levels deep: the path runs through Selection and then ExamineMenu, and
	/// only the last container, ExamineMenu, becomes the field prefix.
	/// </summary>
	public Calratec.Signals.SignalStateMachineState ExamineMenu_OpenExamineMenu = new Calratec.Signals.SignalStateMachineState("Base Layer.Selection.ExamineMenu.Open-ExamineMenu", 2008891633);
	public Calratec.Signals.SignalStateMachineState ExamineMenu_OpenExamineMenuExit = new Calratec.Signals.SignalStateMachineState("Base Layer.Selection.ExamineMenu.Open-ExamineMenuExit", -445521064);
	/// <summary>
	/// DisplayInvButton is a separate sub-machine directly under Base Layer and holds four states.
	/// </summary>
	public Calratec.Signals.SignalStateMachineState DisplayInvButton_InvButtonUp = new Calratec.Signals.SignalStateMachineState("Base Layer.DisplayInvButton.InvButtonUp", 616858778);
	public Calratec.Signals.SignalStateMachineState DisplayInvButton_OpenInvButtonDown = new Calratec.Signals.SignalStateMachineState("Base Layer.DisplayInvButton.OpenInvButtonDown", 1746999394);
	public Calratec.Signals.SignalStateMachineState DisplayInvButton_IdleInvButtonNoOpen = new Calratec.Signals.SignalStateMachineState("Base Layer.DisplayInvButton.IdleInvButtonNoOpen", -1225233873);
	public Calratec.Signals.SignalStateMachineState DisplayInvButton_InvButtonUpIdle = new Calratec.Signals.SignalStateMachineState("Base Layer.DisplayInvButton.InvButtonUpIdle", -616407508);

	/// <summary>
	/// Returns a fresh list holding all 26 fields, each exactly once. Callers may reorder or trim
	/// their copy without changing what later calls return.
	/// </summary>
	public List<Calratec.Signals.SignalStateMachineState> GetStateList ()
	{
		List<Calratec.Signals.SignalStateMachineState> states = new List<Calratec.Signals.SignalStateMachineState>();
		// Idle comes first here even though Open is declared first. Every other entry follows
		// declaration order, so BaseLayer_Open sits at index 1.
		states.Add (BaseLayer_Idle);
		states.Add (BaseLayer_Open);
		states.Add (BaseLayer_Close);
		states.Add (BaseLayer_Equip);
		states.Add (BaseLayer_OpenIdle);
		states.Add (BaseLayer_Use);
		states.Add (BaseLayer_OpenMoth);
		states.Add (BaseLayer_OpenNothing);
		states.Add (BaseLayer_PopActiveItem);
		states.Add (BaseLayer_IdleNoOpen);
		states.Add (BaseLayer_FalseEquip);
		states.Add (Selection_Select1);
		states.Add (Selection_Select6);
		states.Add (Selection_Select3);
		states.Add (Selection_Select4);
		states.Add (Selection_Select2);
		states.Add (Selection_Select9);
		states.Add (Selection_Select7);
		states.Add (Selection_Select5);
		states.Add (Selection_Select8);
		states.Add (ExamineMenu_OpenExamineMenu);
		states.Add (ExamineMenu_OpenExamineMenuExit);
		states.Add (DisplayInvButton_InvButtonUp);
		states.Add (DisplayInvButton_OpenInvButtonDown);
		states.Add (DisplayInvButton_IdleInvButtonNoOpen);
		states.Add (DisplayInvButton_InvButtonUpIdle);

		return states;
	}
}
