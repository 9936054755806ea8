/*
 * Lists four base-layer states as public fields, and GetStateList returns them in a new list in
 * declaration order.
 */
using System.Collections.Generic;

using UnityEngine;
using Calratec.Signals;

public class SpitAnimatorSignals : ISignalsGroup
{
	/// <summary>
	/// The path string keeps lowercase "idle" while the field name is capitalized. The same string
	/// and number appear in SupplyCrateACAnimatorSignals.
	/// </summary>
	public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.idle", -178524345);
	public SignalStateMachineState BaseLayer_Spit = new SignalStateMachineState("Base Layer.Spit", 1713711257);
	public SignalStateMachineState BaseLayer_Spill = new SignalStateMachineState("Base Layer.spill", 1550416747);
	public SignalStateMachineState BaseLayer_Splash = new SignalStateMachineState("Base Layer.splash", -1190413645);

	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> States = new List<SignalStateMachineState>();
		States.Add(BaseLayer_Idle);
		States.Add(BaseLayer_Spit);
		States.Add(BaseLayer_Spill);
		States.Add(BaseLayer_Splash);
		return States;
	}
}
