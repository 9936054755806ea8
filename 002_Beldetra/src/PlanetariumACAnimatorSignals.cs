/*
 * Holds five base-layer sway states, each a path string with a fixed integer. GetStateList returns
 * them in declaration order, Sway1 to Sway5, so index i holds Sway number i plus one.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

public class PlanetariumACAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_Sway1 = new SignalStateMachineState("Base Layer.Sway1", 738457139 );
	public SignalStateMachineState BaseLayer_Sway2 = new SignalStateMachineState("Base Layer.Sway2", -1257592951 );
	public SignalStateMachineState BaseLayer_Sway3 = new SignalStateMachineState("Base Layer.Sway3", -1039296737 );
	public SignalStateMachineState BaseLayer_Sway4 = new SignalStateMachineState("Base Layer.Sway4", 1550385852 );
	public SignalStateMachineState BaseLayer_Sway5 = new SignalStateMachineState("Base Layer.Sway5", 728642090 );

	/// <summary>
	/// Builds from the fields at call time, so a reassigned public field shows up in the next list
	/// returned.
	/// </summary>
	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> ret = new List<SignalStateMachineState>();
		ret.Add( BaseLayer_Sway1 );
		ret.Add( BaseLayer_Sway2 );
		ret.Add( BaseLayer_Sway3 );
		ret.Add( BaseLayer_Sway4 );
		ret.Add( BaseLayer_Sway5 );
		return ret;
	}
}
