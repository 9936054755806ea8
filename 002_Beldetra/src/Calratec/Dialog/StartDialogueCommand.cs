/*
 * A command that gets the dialogue model and the dialogue tree by injection before Execute runs.
 */
using strange.extensions.command.impl;

namespace Calratec.Dialog
{
    public class StartDialogueCommand : Command
    {
        [Inject]
        public IDialogueModel dialogueModel { get; set; }

        [Inject]
        public IDialogueTree dialogueTree { get; set; }

        public StartDialogueCommand()
        {
        }

        public override void Execute()
        {
        }
    }
}
