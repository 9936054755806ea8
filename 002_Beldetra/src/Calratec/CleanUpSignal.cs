using strange.extensions.signal.impl;

namespace Calratec
{
    /// <summary>
    /// Let's the app know that all signals, bindings and commands should be cleaned up/memory released
    /// as this Context is destroyed.
    /// </summary>
    public class CleanupSignal : Signal { }
}
