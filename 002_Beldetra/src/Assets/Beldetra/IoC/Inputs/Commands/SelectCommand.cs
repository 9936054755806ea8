/*
 * Command for the Select input. It confirms the highlighted dialogue option while a choice is
 * open, and otherwise asks the UI model to skip.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Calratec.InputManager;
using Calratec.InputManager._View;
using strange.extensions.command.impl;
using Calratec.Dialog;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._Model;

namespace Assets.Beldetra.IoC.Inputs.Commands
{
    public class SelectCommand : Command
    {
        [Inject]
        public IDialogueModel dialogueModel { get; set; }
        [Inject]
        public IUIModel uiModel { get; set; }

        public override void Execute()
        {
            // IsChoice decides the branch, so Select never triggers a skip while options are
            // shown.
            if (dialogueModel.IsChoice)
            {
                dialogueModel.Select();

            }
            else
            {
                uiModel.Skip();

            }
        }
    }
}
