/*
 * Voice language selector that stores English or American voice in the options save file, swaps
 * the label's menu text asset and toggles two flag objects. Any option other than English is
 * treated as American for both the flag and the label.
 */
using UnityEngine;
using Calratec.Menu;

namespace Beldetra.Options
{
    public class LanguageVoice : CalratecOptionSelect<LanguageOptions.Voice>
    {
        public MenuText Text;
        public MenuTextSO English;
        public MenuTextSO American;
        public GameObject EnglishFlag;
        public GameObject AmericanFlag;

        [Inject]
        public OptionsSaveFile optionsSaveFile { get; set; }

        public override void ApplyChanges()
        {
            optionsSaveFile.languageOptions.voice = this.Options[_selected];
            optionsSaveFile.SaveLanguage();
            UpdateFlag();
        }

        void UpdateFlag()
        {
            if (this.Options[_selected] == LanguageOptions.Voice.English)
            {
                EnglishFlag.SetActive(true);
                AmericanFlag.SetActive(false);
            } else {
                EnglishFlag.SetActive(false);
                AmericanFlag.SetActive(true);
            }
        }
        public override void Reset()
        {
            optionsSaveFile.LoadLanguage();
            SelectOption(optionsSaveFile.languageOptions.voice);
            // UpdateFlag runs after base.Reset so that the flag matches the selection the reset
            // leaves behind.
            base.Reset();
            UpdateFlag();
        }

        protected override void SetText(bool valueChanged = true)
        {
        	if(this.Options[_selected] == LanguageOptions.Voice.English) {
        		Text.MenuTextSO = English;
        	} else {
                Text.MenuTextSO = American;
            }
            // Reloads the label text after the asset swap. The value-changed event fires only when
            // valueChanged is true.
            Text.OnLanguageChangedText();
    		if(valueChanged) {
    			OnValueChanged();
    		}
        }
    }
}
