/*
 * Clickable view for one dialogue option button. SetOption shows the button, stores the option and
 * its index, and writes the option's text in the current language, which is rewritten on every
 * language change; Clear hides the button and empties the text. Pointer enter and click are
 * forwarded, with the index, as DialogueChoiceEventArgs through shared pointer signals and are
 * also handled locally. Enter highlights this option in the dialogue model, while click also
 * selects it.
 */
using strange.extensions.signal.impl;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Calratec.InputManager;
using Calratec.InputManager._View;
using Calratec.Dialog;
using Calratec.InputManager.GUI;
using strange.extensions.mediation.impl;

namespace Calratec.Dialog
{
	public class TouchDialogueChoice : UIClickableView
	{
        public CanvasGroupFader canvasGroup;
		public Text text;
		public Image selectionIcon;

        [Inject]
        public IDialogueModel dialogueModel { get; set; }
        [Inject]
        public ILanguageModel LanguageModel { get; set; }
        [Inject]
        public LanguageSignals LanguageSignals { get; set; }
        [Inject]
        public PointerInputSignals<PointerEventArgs> PointerSignals { get; set; }

        private int optionNumber;
        private IOption _currentOption;

        [PostConstruct]
        public void OnSetup()
        {
            LanguageSignals.LanguageChanged.AddListener(UpdateLanguageText);
            OnPointerClickSignal.AddListener(DispatchClickSignal);
            OnPointerEnterSignal.AddListener(DispatchEnterSignal);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            LanguageSignals.LanguageChanged.RemoveListener(UpdateLanguageText);
            OnPointerClickSignal.RemoveListener(DispatchClickSignal);
            OnPointerEnterSignal.RemoveListener(DispatchEnterSignal);
        }

        private void DispatchClickSignal(PointerEventArgs args)
        {
            PointerSignals.PointerClickInput.Dispatch(new DialogueChoiceEventArgs(args, optionNumber));
        }

        private void DispatchEnterSignal(PointerEventArgs args)
        {
            PointerSignals.PointerEnterInput.Dispatch(new DialogueChoiceEventArgs(args, optionNumber));
        }

        protected override void OnStart()
		{
			// Connect up the mouse over signal to handle mouse hover events
			OnPointerEnterSignal.AddListener(OnEnter);
			//Connect up the mouse left click of the button to the OnClick event handler
			OnPointerClickSignal.AddListener(OnClick);
		}

		/// <summary>
		/// An option counts as present only while its text is non-empty, so a cleared button
		/// neither blocks raycasts nor reacts to enter or click.
		/// </summary>
		public override bool BlocksRaycasts
		{
			get
			{
				return !string.IsNullOrEmpty(text.text);
			}
		}

		public void SetOption(int index, IOption option)
		{
            canvasGroup.Visible = true;
            _currentOption = option;
            // Text is rendered before optionNumber is set; the order is harmless because
            // UpdateLanguageText does not read the index.
            UpdateLanguageText();
            optionNumber = index;
		}

        private void UpdateLanguageText()
        {
            if (_currentOption != null)
            {
                // The option is null after Clear, so a language change leaves the emptied text
                // alone.
                text.text = _currentOption.GetText(LanguageModel.GetLanguage());
            }
        }

		public void Clear()
		{
            canvasGroup.Visible = false;
			_currentOption = null;
			text.text = string.Empty;
		}

		public void Select(Color color)
		{
			selectionIcon.enabled = true;
			this.color = color;
		}

		public void Deselect(Color color)
		{
			selectionIcon.enabled = false;
			this.color = color;
		}

		/// <summary>
		/// Write-only shortcut used by Select and Deselect to recolour the option text.
		/// </summary>
		private Color color { set { text.color = value; } }

        #region Event Handlers

        private void OnEnter(PointerEventArgs args)
        {

            if (BlocksRaycasts)
            {
                dialogueModel.SelectedOption = optionNumber;
            }
        }

        /// <summary>
        /// Setting SelectedOption first makes Select act on this button's index rather than the
        /// previously highlighted one.
        /// </summary>
        private void OnClick(PointerEventArgs args)
        {
            if (BlocksRaycasts)
            {
                dialogueModel.SelectedOption = optionNumber;
                dialogueModel.Select();
            }
        }

        #endregion
    }
}
