/*
 * Signal types for showing a tutorial message string and for clearing shown messages.
 */
using strange.extensions.signal.impl;

namespace Assets.Beldetra.IoC.Tutorials
{
    public class ShowTutorialMessage : Signal<string> { }
    public class ClearTutorialMessages : Signal { }
}
