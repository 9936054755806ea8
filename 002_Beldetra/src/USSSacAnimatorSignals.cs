/*
 * Declares Idle, Landing and Start base-layer states, each built from its own path and a fixed
 * integer; GetStateList returns them in a new list reordered as Start, Idle, Landing.
 */
using Calratec.Signals;
using System.Collections.Generic;

public class USSSacAnimatorSignals : ISignalsGroup
{
     public SignalStateMachineState BaseLayer_Idle=new SignalStateMachineState("Base Layer.Idle",1432961145);
     public SignalStateMachineState BaseLayer_Landing=new SignalStateMachineState("Base Layer.Landing",-816720883);
     public SignalStateMachineState BaseLayer_Start=new SignalStateMachineState("Base Layer.Start",-604752631);

	public List<SignalStateMachineState> GetStateList ()
	{
		 List<SignalStateMachineState> listee = new List<SignalStateMachineState>();
		
		listee.Add(BaseLayer_Start);		
		listee.Add(BaseLayer_Idle);		
		listee.Add(BaseLayer_Landing);		
		return listee;
	}
}
