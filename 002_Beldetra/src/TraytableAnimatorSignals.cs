/*
 * Declares the tray table's Stow, Idle and Stowed base-layer states; GetStateList returns them in
 * a new list with Idle moved ahead of Stow, unlike the declaration order.
 */
using Calratec.Signals;
using System.Collections.Generic;

public class TraytableAnimatorSignals : ISignalsGroup
{
     public SignalStateMachineState BaseLayer_Stow=new SignalStateMachineState("Base Layer.Stow",-1367378311);
     public SignalStateMachineState BaseLayer_Idle=new SignalStateMachineState("Base Layer.Idle",1432961145);
     public SignalStateMachineState BaseLayer_Stowed=new SignalStateMachineState("Base Layer.Stowed",1410830485);

	public List<SignalStateMachineState> GetStateList ()
	{
		 List<SignalStateMachineState> listee = new List<SignalStateMachineState>();
		
		listee.Add(BaseLayer_Idle);		
		listee.Add(BaseLayer_Stow);		
		listee.Add(BaseLayer_Stowed);		
		return listee;
	}
}
