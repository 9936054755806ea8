/*
 * Exposes three base-layer states, idle, TakeMotorGirl and Attack, and GetStateList returns them
 * in declaration order in a new list each call. The idle entry uses the same path and integer as
 * the other groups that list Base Layer.idle.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

public class RingGirlACAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.idle", -178524345 );
	public SignalStateMachineState BaseLayer_TakeMotorGirl = new SignalStateMachineState("Base Layer.TakeMotorGirl", -821846533 );
	public SignalStateMachineState BaseLayer_Attack = new SignalStateMachineState("Base Layer.Attack", 1130333774 );

	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> ret = new List<SignalStateMachineState>();
		ret.Add( BaseLayer_Idle );
		ret.Add( BaseLayer_TakeMotorGirl );
		ret.Add( BaseLayer_Attack );
		return ret;
	}
}
