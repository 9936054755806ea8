/*
 * Exposes one top-level state, "Base Layer.drinking", and returns it as the only entry of a list
 * created fresh on every call.
 */
using System.Collections.Generic;
using Calratec.Signals;

public class DrinkingBirdACAnimatorSignals : ISignalsGroup
{

    public SignalStateMachineState BaseLayer_Drinking = new SignalStateMachineState("Base Layer.drinking", 708740337);

    public List<SignalStateMachineState> GetStateList()
    {
        List<SignalStateMachineState> stateMachineStates = new List<SignalStateMachineState>();
        stateMachineStates.Add(BaseLayer_Drinking);
        return stateMachineStates;
    }
}
