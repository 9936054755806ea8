/*
 * Declares the same LightsOff and LightsOn paths and integers as TubemanAnimatorSignals, but as a
 * separate group; GetStateList returns them in a new list, LightsOff first.
 */
using Calratec.Signals;
using System.Collections.Generic;

public class TubemanFlickerACAnimatorSignals : ISignalsGroup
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
