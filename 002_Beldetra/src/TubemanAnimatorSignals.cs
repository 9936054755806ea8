/*
 * Declares LightsOff and LightsOn base-layer states, each built from a path and a fixed integer;
 * GetStateList returns them in a new list in that order.
 */
using Calratec.Signals;
using System.Collections.Generic;

public class TubemanAnimatorSignals : ISignalsGroup
{
     public SignalStateMachineState BaseLayer_LightsOff=new SignalStateMachineState("Base Layer.LightsOff",-547493802);
     public SignalStateMachineState BaseLayer_LightsOn=new SignalStateMachineState("Base Layer.LightsOn",1018588638);

	public List<SignalStateMachineState> GetStateList ()
	{
		 List<SignalStateMachineState> listee = new List<SignalStateMachineState>();
		
		listee.Add(BaseLayer_LightsOff);		
		listee.Add(BaseLayer_LightsOn);		
		return listee;
	}
}
