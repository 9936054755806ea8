/*
 * View that shows one tutorial message at a time: it fades a canvas group in and writes the
 * message text in the current language. It keeps the last DialogDisplay so that a language change
 * can re-render it.
 */
using Calratec.InputManager.GUI;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;
using Calratec.Dialog;

namespace Assets.Beldetra.IoC.Tutorials._View
{
    public class TutorialTextView : View
    {
        [Inject]
        public ILanguageModel LanguageModel { get; set; }

        private bool MessageShowing; 
        private CanvasGroupFader _canvasGroupFader;
        private DialogDisplay _messageDialog;

        public Text _reminderTextBox;

        /// <summary>
        /// Looked up on first use and cached afterwards; it expects a CanvasGroupFader on the same
        /// object.
        /// </summary>
        protected CanvasGroupFader Canvas
        {
            get
            {
                if (_canvasGroupFader == null)
                {
                    _canvasGroupFader = GetComponent<CanvasGroupFader>();
                }
                return _canvasGroupFader;
            }
        }

        public void SetSubtitleLanguage()
        {
            // Skipped while no message is showing or no text box is set; a hidden message gets its
            // new language the next time ShowMessage runs.
            if (MessageShowing && _reminderTextBox != null)
            {
                _reminderTextBox.text = _messageDialog.GetDisplayText(LanguageModel.GetLanguage());
            }
        }

        public void ShowMessage(DialogDisplay text)
        {
            _messageDialog = text;
            _reminderTextBox.text= _messageDialog.GetDisplayText(LanguageModel.GetLanguage());
            MessageShowing = true;
            Canvas.Visible = true;
        }

        public void HideMessage()
        {
            MessageShowing = false;
            Canvas.Visible = false;
        }
    }
}
