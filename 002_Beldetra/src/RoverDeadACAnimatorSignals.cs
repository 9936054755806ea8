using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

/// <summary>
/// Idle with a capital letter is a different path from idle, so it has a different id.
/// </summary>
public class RoverDeadACAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.Idle", 1432961145 );
	public SignalStateMachineState BaseLayer_Dead = new SignalStateMachineState("Base Layer.Dead", 1684585544 );
	public SignalStateMachineState BaseLayer_TakeRock = new SignalStateMachineState("Base Layer.TakeRock", -160745414 );

	/// <summary>
	/// Returns a fresh list in declaration order.
	/// </summary>
	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> ret = new List<SignalStateMachineState>();
		ret.Add( BaseLayer_Idle );
		ret.Add( BaseLayer_Dead );
		ret.Add( BaseLayer_TakeRock );
		return ret;
	}
}
