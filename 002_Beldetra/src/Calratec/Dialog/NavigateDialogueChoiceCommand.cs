/*
 * Passes the injected two-axis control to the dialogue model's OnMove. The model decides how that
 * movement is handled.
 */
namespace Calratec.Dialog
{
    using Calratec.InputManager;
    using strange.extensions.command.impl;

    public class NavigateDialogueChoiceCommand : Command
    {
        [Inject]
        public IDialogueModel dialogueModel { get; set; }

        [Inject]
        public ITwoAxisControl control { get; set; }

        public NavigateDialogueChoiceCommand()
        {
        }

        public override void Execute()
        {
            dialogueModel.OnMove(control);
        }
    }
}
