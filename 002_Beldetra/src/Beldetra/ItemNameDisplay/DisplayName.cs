/*
 * Keeps a Text component showing the localised name of the DialogDisplay last sent through
 * ItemNameDisplaySignals. Once started, the display subscribes to the set signal and to language
 * changes. It also installs its own getter into the shared GetDisplayText delegate, so other code
 * can read back the current value. The text is resolved for the current language whenever the
 * value or the language changes, cached in _text, and written to the Text only while it is active.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.signal.impl;

namespace Beldetra.ItemNameDisplay
{
    public class ItemNameDisplaySignals
    {
        /// <summary>
        /// Returns null until an ItemNameDisplayId has started and replaced it with its own getter.
        /// </summary>
        public Func<Calratec.Dialog.DialogDisplay> GetDisplayText = () => { return null; };
        public Signal<Calratec.Dialog.DialogDisplay> SetDisplayText = new Signal<Calratec.Dialog.DialogDisplay>();
    }

    public class ItemNameDisplayId : Id
    {
        public Text DisplayText;
        [Inject]
        public ItemNameDisplaySignals TheItemNameDisplaySignals {get;set;}

        [Inject]
        public ILanguageModel LanguageModel { get; set; }

        [Inject]
        public LanguageSignals LanguageSignals { get; set; }

        /// <summary>
        /// The last value received. Null makes the display show an empty string.
        /// </summary>
        private Calratec.Dialog.DialogDisplay _currentDisplayText;

        private readonly SignalHandler _signalHandler = new SignalHandler();

        /// <summary>
        /// The localised text currently shown in the display.
        /// </summary>
        private string _text = string.Empty;

        protected override void OnStart()
        {
            base.OnStart();

            _signalHandler.AddActionToSignal<Calratec.Dialog.DialogDisplay>(SetDisplayText, TheItemNameDisplaySignals.SetDisplayText);
            _signalHandler.AddActionToSignal( UpdateText, LanguageSignals.LanguageChanged);
            TheItemNameDisplaySignals.GetDisplayText = GetDisplayText;
        }

        public Calratec.Dialog.DialogDisplay GetDisplayText()
        {
            return _currentDisplayText;
        }

        private void SetDisplayText(Calratec.Dialog.DialogDisplay textToDisplay)
        {
            _currentDisplayText = textToDisplay;
            UpdateText();
        }

        /// <summary>
        /// Resolves the cached text again with the current language, so a language change updates
        /// the name without a new SetDisplayText.
        /// </summary>
        private void UpdateText()
        {
            if (_currentDisplayText != null)
            {
                _text = _currentDisplayText.GetDisplayText(LanguageModel.GetLanguage());
            }
            else
            {
                _text = string.Empty;
            }
            SetText();
        }

        /// <summary>
        /// Writes the cached text, because SetText skipped any updates while the Text was inactive.
        /// </summary>
        private void OnEnable()
        {
            SetText();
            
        }

        private void SetText()
        {
            if (DisplayText != null && DisplayText.isActiveAndEnabled)
            {
                DisplayText.text = _text;
            }
        }
    }
}
