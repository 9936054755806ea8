/*
 * Displays the injected choice's options through the dialogue model, then dispatches the
 * skip/cancel menu update. The update is dispatched after the options are displayed.
 */
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common;
using strange.extensions.command.impl;
using UnityEngine;

namespace Calratec.Dialog {

	public class StartDialogueChoiceCommand : Command {

        [Inject]
        public IDialogueModel dialogueModel { get; set; }

        [Inject]
        public UpdateSkipAndCancelMenu updateUI { get; set; }

        [Inject]
        public IChoice choice { get; set; }

        public StartDialogueChoiceCommand() {
		}

		public override void Execute() {
            dialogueModel.DisplayOptions(choice);
            updateUI.Dispatch();
		}
	}
}
