/*
 * Connects the CancelDialog signal to the mediated tree's Cancel while the mediator is registered;
 * OnRemove calls the base first and then detaches the same method.
 */
using strange.extensions.mediation.impl;
using Beldetra.Story;
namespace Calratec.Dialog
{
    public class DialogueTreeMediator : Mediator
    {
        [Inject]
        public IDialogueTree view { get; set; }

        [Inject]
        public DialogSignals dialogSignals { get; set; }

        [Inject]
        public ProgressStorySignal storySignal { get; set; }

        public override void OnRegister()
        {
            dialogSignals.CancelDialog.AddListener(view.Cancel);
        }
        public override void OnRemove()
        {
            base.OnRemove();
            dialogSignals.CancelDialog.RemoveListener(view.Cancel);
        }
    }
}
