/*
 * Declares the toolbox's idle, open and opened base-layer states with their paths and fixed
 * integers; GetStateList builds a new list in that same order.
 */
using Calratec.Signals;
using System.Collections.Generic;

public class ToolboxACAnimatorSignals : ISignalsGroup
{
     public SignalStateMachineState BaseLayer_Idle=new SignalStateMachineState("Base Layer.idle",-178524345);
     public SignalStateMachineState BaseLayer_Open=new SignalStateMachineState("Base Layer.open",-1928341002);
     public SignalStateMachineState BaseLayer_Opened=new SignalStateMachineState("Base Layer.opened",-1369077480);

	public List<SignalStateMachineState> GetStateList ()
	{
		 List<SignalStateMachineState> listee = new List<SignalStateMachineState>();
		
		listee.Add(BaseLayer_Idle);		
		listee.Add(BaseLayer_Open);		
		listee.Add(BaseLayer_Opened);		
		return listee;
	}
}
