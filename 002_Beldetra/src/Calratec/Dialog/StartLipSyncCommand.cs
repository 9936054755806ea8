/*
 * Copies the injected statement's movement and skip permissions onto the dialogue model, then
 * refreshes the skip/cancel menu. The refresh comes after the copy, so anything reading the model
 * then sees the new values.
 */
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common;
using strange.extensions.command.impl;

namespace Calratec.Dialog
{
    public class StartLipSyncCommand : Command
    {
        [Inject]
        public IDialogueModel dialogueModel { get; set; }

        [Inject]
        public IStatement statement { get; set; }

        [Inject]
        public UpdateSkipAndCancelMenu updateUI { get; set; }

        public StartLipSyncCommand()
        {
        }

        public override void Execute()
        {
            dialogueModel.AllowMovement = statement.AllowMovement;
            dialogueModel.AllowSkip = statement.AllowSkip;
            updateUI.Dispatch();
        }
    }
}
