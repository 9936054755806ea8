/*
 * Declares five title-screen base-layer states, each constructed from its layer path and a fixed
 * integer.
 */
using Calratec.Signals;
using System.Collections.Generic;

public class TitleScreenGUIAnimatorSignals : ISignalsGroup
{
     public SignalStateMachineState BaseLayer_PressStart=new SignalStateMachineState("Base Layer.PressStart",-481746738);
     public SignalStateMachineState BaseLayer_ToDisclaimer=new SignalStateMachineState("Base Layer.ToDisclaimer",-1521231045);
     public SignalStateMachineState BaseLayer_Loading=new SignalStateMachineState("Base Layer.Loading",1997218476);
     public SignalStateMachineState BaseLayer_Ready=new SignalStateMachineState("Base Layer.Ready",1813570857);
     public SignalStateMachineState BaseLayer_Play=new SignalStateMachineState("Base Layer.Play",-675009578);

	public List<SignalStateMachineState> GetStateList ()
	{
		 // Builds a fresh list on every call, ordered as the fields are declared: PressStart,
		 // ToDisclaimer, Loading, Ready, Play. Callers may change it without touching other
		 // callers' lists.
		 List<SignalStateMachineState> listee = new List<SignalStateMachineState>();
		
		listee.Add(BaseLayer_PressStart);		
		listee.Add(BaseLayer_ToDisclaimer);		
		listee.Add(BaseLayer_Loading);		
		listee.Add(BaseLayer_Ready);		
		listee.Add(BaseLayer_Play);		
		return listee;
	}
}
