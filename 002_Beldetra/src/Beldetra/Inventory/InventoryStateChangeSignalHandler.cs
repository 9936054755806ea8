/*
 * A signal handler whose Add(state) registers an action that dispatches that state on the signal
 * given to the constructor.
 */
using strange.extensions.signal.impl;
using Calratec.InputTest;

namespace Beldetra.Inventory
{
    public class InventoryStateChangeSignalHandler : SignalHandler
    {
        public InventoryStateChangeSignalHandler(Signal<InventoryState> setStateSignal)
        {
            _setStateSignal = setStateSignal;
        }

        public ActionProfiler<InventoryStateChangeSignalHandler> Add(InventoryState state)
        {
            // The lambda captures state, so each registered action dispatches the value it was
            // added with.
            return Add<InventoryStateChangeSignalHandler>(() => { _setStateSignal.Dispatch(state); }, this);
        }

        readonly Signal<InventoryState> _setStateSignal;
    }
}
