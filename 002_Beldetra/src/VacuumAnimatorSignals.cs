/*
 * Declares the vacuum's idle, attack and NoAttack base-layer states, each built from its layer
 * path and a fixed integer; GetStateList returns them in a new list in declaration order.
 */
using Calratec.Signals;
using System.Collections.Generic;

public class VacuumAnimatorSignals : ISignalsGroup
{
     public SignalStateMachineState BaseLayer_Idle=new SignalStateMachineState("Base Layer.idle",-178524345);
     public SignalStateMachineState BaseLayer_Attack=new SignalStateMachineState("Base Layer.attack",1156809592);
     public SignalStateMachineState BaseLayer_NoAttack=new SignalStateMachineState("Base Layer.NoAttack",1063201550);

	public List<SignalStateMachineState> GetStateList ()
	{
		 List<SignalStateMachineState> listee = new List<SignalStateMachineState>();
		
		listee.Add(BaseLayer_Idle);		
		listee.Add(BaseLayer_Attack);		
		listee.Add(BaseLayer_NoAttack);		
		return listee;
	}
}
