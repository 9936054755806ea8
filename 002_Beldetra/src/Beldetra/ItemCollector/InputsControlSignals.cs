/*
 * Holds one parameterless strange signal, OnInputTypeChange, created with the object.
 */
using strange.extensions.signal.impl;

namespace Beldetra.ItemCollector
{
    public class InputsControlSignals
    {
        public Signal OnInputTypeChange = new Signal();
        public InputsControlSignals()
        {

        }
    }
} 
