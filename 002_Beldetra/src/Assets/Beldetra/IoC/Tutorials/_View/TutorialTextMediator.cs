/*
 * Mediator that connects dialog tutorial signals and language changes to the tutorial text view.
 * Display shows a message, hide clears it, and a language change re-renders the shown text.
 * OnRemove removes the same handlers that OnRegister adds.
 */
using Assets.Beldetra.IoC.Cinema._View;
using Beldetra.Player.Move;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;
using Calratec.Dialog;

namespace Assets.Beldetra.IoC.Tutorials._View
{
    public class TutorialTextMediator : Mediator
    {
        [Inject]
        public TutorialTextView view { get; set; }
        [Inject]
        public DialogSignals dialogSignals { get; set; }
        [Inject]
        public ShowTutorialMessage showMessageSignal { get; set; }
        [Inject]
        public ClearTutorialMessages clearMessagesSignal { get; set; }
        [Inject]
        public LanguageSignals LanguageSignal { get; set; }

		public override void OnRegister()
        {
            dialogSignals.DisplayTutorial.AddListener(ShowMessage);
            dialogSignals.HideTutorial.AddListener(ClearMessages);
            LanguageSignal.LanguageChanged.AddListener(LanguageChanged);
        }

		public override void OnRemove()
        {
            dialogSignals.DisplayTutorial.RemoveListener(ShowMessage);
            dialogSignals.HideTutorial.RemoveListener(ClearMessages);
            LanguageSignal.LanguageChanged.RemoveListener(LanguageChanged);
        }

        /// <summary>
        /// Delegates to the view, which only rewrites the text while a message is showing.
        /// </summary>
        private void LanguageChanged()
        {
            view.SetSubtitleLanguage();
        }

        private void ShowMessage(Calratec.Dialog.DialogDisplay text)
        {
            view.ShowMessage(text);
        }

        private void ClearMessages()
        {
            view.HideMessage();
        }
    }
}
