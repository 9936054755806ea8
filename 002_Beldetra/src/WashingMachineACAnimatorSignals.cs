/*
 * Declares six washing-machine base-layer states, from spin through deader, each built from its
 * layer path and a fixed integer.
 */
using Calratec.Signals;
using System.Collections.Generic;

public class WashingMachineACAnimatorSignals : ISignalsGroup
{
     public SignalStateMachineState BaseLayer_Spin=new SignalStateMachineState("Base Layer.spin",997555933);
     public SignalStateMachineState BaseLayer_Stop=new SignalStateMachineState("Base Layer.stop",-1876341532);
     public SignalStateMachineState BaseLayer_Stopped=new SignalStateMachineState("Base Layer.stopped",1232104296);
     /// <summary>
     /// The open path and integer match those in ToolboxACAnimatorSignals, but each group holds its
     /// own instance.
     /// </summary>
     public SignalStateMachineState BaseLayer_Open=new SignalStateMachineState("Base Layer.open",-1928341002);
     public SignalStateMachineState BaseLayer_Dead=new SignalStateMachineState("Base Layer.dead",-1000729738);
     public SignalStateMachineState BaseLayer_Deader=new SignalStateMachineState("Base Layer.deader",444843769);

	public List<SignalStateMachineState> GetStateList ()
	{
		 // Builds a new list on each call, in declaration order, so callers can modify it freely.
		 List<SignalStateMachineState> listee = new List<SignalStateMachineState>();
		
		listee.Add(BaseLayer_Spin);		
		listee.Add(BaseLayer_Stop);		
		listee.Add(BaseLayer_Stopped);		
		listee.Add(BaseLayer_Open);		
		listee.Add(BaseLayer_Dead);		
		listee.Add(BaseLayer_Deader);		
		return listee;
	}
}
