/*
 * Declares the trip wire's idle and trip base-layer states, each built from a path and a fixed
 * integer; GetStateList returns both in a new list, idle first.
 */
using Calratec.Signals;
using System.Collections.Generic;

public class TripWireACAnimatorSignals : ISignalsGroup
{
     public SignalStateMachineState BaseLayer_Idle=new SignalStateMachineState("Base Layer.idle",-178524345);
     public SignalStateMachineState BaseLayer_Trip=new SignalStateMachineState("Base Layer.trip",1596567401);

	public List<SignalStateMachineState> GetStateList ()
	{
		 List<SignalStateMachineState> listee = new List<SignalStateMachineState>();
		
		listee.Add(BaseLayer_Idle);		
		listee.Add(BaseLayer_Trip);		
		return listee;
	}
}
