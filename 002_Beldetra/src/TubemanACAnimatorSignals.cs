/*
 * Declares the single float base-layer state from its path and a fixed integer; GetStateList wraps
 * it in a new one-element list.
 */
using Calratec.Signals;
using System.Collections.Generic;

public class TubemanACAnimatorSignals : ISignalsGroup
{
     public SignalStateMachineState BaseLayer_Float=new SignalStateMachineState("Base Layer.float",1290342679);

	public List<SignalStateMachineState> GetStateList ()
	{
		 List<SignalStateMachineState> listee = new List<SignalStateMachineState>();
		
		listee.Add(BaseLayer_Float);		
		return listee;
	}
}
