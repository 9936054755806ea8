using System.Collections.Generic;

namespace Calratec.Signals
{
    /// <summary>
    /// A set of animator state signals, as generated for one animator controller. GetStateList gives
    /// every state of the set, to build a state machine over them.
    /// </summary>
    public interface ISignalsGroup
    {
        List<SignalStateMachineState> GetStateList();
    }
}
