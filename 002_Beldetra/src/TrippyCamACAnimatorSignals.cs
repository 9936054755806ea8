/*
 * Declares the Trip and TripIdle base-layer states; GetStateList returns them in a new list with
 * TripIdle first, the reverse of declaration order.
 */
using Calratec.Signals;
using System.Collections.Generic;

public class TrippyCamACAnimatorSignals : ISignalsGroup
{
     public SignalStateMachineState BaseLayer_Trip=new SignalStateMachineState("Base Layer.Trip",-15007657);
     public SignalStateMachineState BaseLayer_TripIdle=new SignalStateMachineState("Base Layer.TripIdle",-1359476441);

	public List<SignalStateMachineState> GetStateList ()
	{
		 List<SignalStateMachineState> listee = new List<SignalStateMachineState>();
		
		listee.Add(BaseLayer_TripIdle);		
		listee.Add(BaseLayer_Trip);		
		return listee;
	}
}
