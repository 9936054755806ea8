/*
 * A Unity view that creates the DialogueContext in Awake and passes itself as the context view.
 */
using strange.extensions.context.impl;

namespace Calratec.Dialog
{
    using Beldetra.Dialogue;

    public class DialogueBootstrap : ContextView
    {
        void Awake()
        {
            context = new DialogueContext(this);
        }
    }
}
