/*
 * Exposes the single top-level state "Base Layer.credits" and returns it as the only item of a
 * list created on each call.
 */
using System.Collections.Generic;
using Calratec.Signals;

public class CreditsACAnimatorSignals : ISignalsGroup
{

    public SignalStateMachineState BaseLayer_Credits = new SignalStateMachineState("Base Layer.credits", -1363021062);

    public List<SignalStateMachineState> GetStateList()
    {
        List<SignalStateMachineState> stateMachineStates = new List<SignalStateMachineState>();
        stateMachineStates.Add(BaseLayer_Credits);
        return stateMachineStates;
    }
}
