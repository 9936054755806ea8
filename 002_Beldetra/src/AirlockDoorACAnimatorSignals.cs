/*
 * Keeps one descriptor per base-layer Animator state, each built from a layer-qualified state name
 * and a number, and returns them together as a list through the ISignalsGroup contract.
 */
using UnityEngine;
using System.Collections.Generic;
using Calratec.Signals;



public class AirlockDoorACAnimatorSignals : ISignalsGroup
{	
	
	public SignalStateMachineState BaseLayer_Idle = new SignalStateMachineState("Base Layer.Idle", 1432961145);
	public SignalStateMachineState BaseLayer_Open = new SignalStateMachineState("Base Layer.Open", 759002824);
	public SignalStateMachineState BaseLayer_OpenEnterShip = new SignalStateMachineState("Base Layer.OpenEnterShip", 344017194);
	public SignalStateMachineState BaseLayer_OpenExitShip = new SignalStateMachineState("Base Layer.OpenExitShip", 611928162);
	
	
	/// <summary>
	/// Builds a new list on each call, in field order, so a caller can change the list without
	/// touching these fields.
	/// </summary>
	public List <SignalStateMachineState> GetStateList()
	{ 
		List <SignalStateMachineState> stateList = new List<SignalStateMachineState>();
				
		stateList.Add(BaseLayer_Idle);
		stateList.Add(BaseLayer_Open);
		stateList.Add(BaseLayer_OpenEnterShip);
		stateList.Add(BaseLayer_OpenExitShip);

		
		return stateList;
	}
	

}
