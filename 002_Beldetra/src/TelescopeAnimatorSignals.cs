/*
 * Declares the telescope animator's base-layer states, each built from a path and a fixed integer;
 * GetStateList returns them in a new list with idle ahead of ScopeTurn.
 */
using Calratec.Signals;
using System.Collections.Generic;

public class TelescopeAnimatorSignals : ISignalsGroup
{
     public SignalStateMachineState BaseLayer_ScopeTurn=new SignalStateMachineState("Base Layer.ScopeTurn",-2006802117);
     public SignalStateMachineState BaseLayer_Idle=new SignalStateMachineState("Base Layer.idle",-178524345);

	public List<SignalStateMachineState> GetStateList ()
	{
		 List<SignalStateMachineState> listee = new List<SignalStateMachineState>();
		
		listee.Add(BaseLayer_Idle);		
		listee.Add(BaseLayer_ScopeTurn);		
		return listee;
	}
}
