/*
 * Names two base-layer states of an animator, each paired with an integer, and hands them out
 * through GetStateList as a new list in field declaration order.
 */
using System.Collections.Generic;
using Calratec.Signals;

public class NoddyDogAnimatorSignals: ISignalsGroup
{
public SignalStateMachineState BaseLayer_IdleBlendTree = new SignalStateMachineState("Base Layer.Idle Blend Tree", 482275148);
public SignalStateMachineState BaseLayer_PokeBlendTree = new SignalStateMachineState("Base Layer.Poke Blend Tree", 484793049);
	public List<SignalStateMachineState> GetStateList()
	{
		var signals = new List<SignalStateMachineState>();
		signals.Add(BaseLayer_IdleBlendTree);
		signals.Add(BaseLayer_PokeBlendTree);
		return signals;
	}
}
