/*
 * Declares an idle state and four aurevoir states for the frogleg animator's base layer, each
 * built from its layer path and a fixed integer.
 */
using Calratec.Signals;
using System.Collections.Generic;

public class froglegACAnimatorSignals : ISignalsGroup
{
     /// <summary>
     /// Field names drop the underscores of the paths, so aurevoir_2_1_frogleg becomes
     /// Aurevoir21Frogleg.
     /// </summary>
     public SignalStateMachineState BaseLayer_IdleFrogleg=new SignalStateMachineState("Base Layer.idle_frogleg",1082632062);
     public SignalStateMachineState BaseLayer_Aurevoir21Frogleg=new SignalStateMachineState("Base Layer.aurevoir_2_1_frogleg",1579979595);
     public SignalStateMachineState BaseLayer_Aurevoir23Frogleg=new SignalStateMachineState("Base Layer.aurevoir_2_3_frogleg",1893383117);
     public SignalStateMachineState BaseLayer_Aurevoir25Frogleg=new SignalStateMachineState("Base Layer.aurevoir_2_5_frogleg",62964295);
     public SignalStateMachineState BaseLayer_Aurevoir26Frogleg=new SignalStateMachineState("Base Layer.aurevoir_2_6_frogleg",978189954);

	public List<SignalStateMachineState> GetStateList ()
	{
		 // Builds a new list on each call, with idle first and then the aurevoir states in
		 // declaration order.
		 List<SignalStateMachineState> listee = new List<SignalStateMachineState>();
		
		listee.Add(BaseLayer_IdleFrogleg);		
		listee.Add(BaseLayer_Aurevoir21Frogleg);		
		listee.Add(BaseLayer_Aurevoir23Frogleg);		
		listee.Add(BaseLayer_Aurevoir25Frogleg);		
		listee.Add(BaseLayer_Aurevoir26Frogleg);		
		return listee;
	}
}
