/*
 * Declares the Idle, ShipDoor1 and ShipDoor2 base-layer states and returns them in that order
 * through GetStateList, as a new list each call. The lab group that follows declares the same
 * three paths with the same integers.
 */
using System.Collections.Generic;
using UnityEngine;
using Calratec.Signals;

public class ShipDoorACAnimatorSignals : ISignalsGroup
{
	public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.Idle", 1432961145 );
	public SignalStateMachineState BaseLayer_ShipDoor1 = new SignalStateMachineState("Base Layer.ShipDoor1", -2026464384 );
	public SignalStateMachineState BaseLayer_ShipDoor2 = new SignalStateMachineState("Base Layer.ShipDoor2", 507497018 );

	public List<SignalStateMachineState> GetStateList()
	{
		List<SignalStateMachineState> ret = new List<SignalStateMachineState>();
		ret.Add( BaseLayer_Idle );
		ret.Add( BaseLayer_ShipDoor1 );
		ret.Add( BaseLayer_ShipDoor2 );
		return ret;
	}
}
