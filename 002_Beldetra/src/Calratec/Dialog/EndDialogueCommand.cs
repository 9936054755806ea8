/*
 * Ends the dialogue model only when the injected DialogueEndData says the dialogue is complete.
 * The skip/cancel menu update is dispatched in both cases.
 */
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common;
using strange.extensions.command.impl;

namespace Calratec.Dialog
{
    public class EndDialogueCommand : Command
    {
        [Inject]
        public IDialogueModel dialogueModel { get; set; }

        [Inject]
        public UpdateSkipAndCancelMenu updateUI { get; set; }

        [Inject]
        public DialogueEndData data {get;set;}

        public EndDialogueCommand()
        {
        }

        public override void Execute()
        {
            if (data.complete) {
                dialogueModel.EndDialogue();
            }
            updateUI.Dispatch();
        }
    }
}
