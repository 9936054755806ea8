/*
 * Text language selector that persists the chosen language to the options save file and shows the
 * matching flag object. ApplyChanges saves the selection and then refreshes the flag. Reset
 * reloads the stored language, selects it, runs the base reset and then refreshes the flag, so the
 * flag follows the restored value. SetText only raises the value-changed event and never changes a
 * label.
 */
using UnityEngine;
using Calratec.Menu;

namespace Beldetra.Options
{
    public class LanguageText : CalratecOptionSelect<LanguageOptions.Text>
    {
        public GameObject EnglishFlag;
        public GameObject FrenchFlag;
        public GameObject GermanFlag;
        public GameObject SpanishFlag;
        public GameObject ItalianFlag;

        [Inject]
        public OptionsSaveFile optionsSaveFile { get; set; }

        public override void ApplyChanges()
        {
            optionsSaveFile.languageOptions.text = this.Options[_selected];
            optionsSaveFile.SaveLanguage();
            UpdateFlag();
        }

        void UpdateFlag()
        {
            // Exactly one flag is activated for each of the five known languages. Any other value
            // leaves every flag as it was.
            if (this.Options[_selected] == LanguageOptions.Text.GBEnglish)
            {
                EnglishFlag.SetActive(true);
                FrenchFlag.SetActive(false);
                GermanFlag.SetActive(false);
                SpanishFlag.SetActive(false);
                ItalianFlag.SetActive(false);
            } 
            else if (this.Options[_selected] == LanguageOptions.Text.French)
            {
                EnglishFlag.SetActive(false);
                FrenchFlag.SetActive(true);
                GermanFlag.SetActive(false);
                SpanishFlag.SetActive(false);
                ItalianFlag.SetActive(false);
            } 
            else if (this.Options[_selected] == LanguageOptions.Text.German)
            {
                EnglishFlag.SetActive(false);
                FrenchFlag.SetActive(false);
                GermanFlag.SetActive(true);
                SpanishFlag.SetActive(false);
                ItalianFlag.SetActive(false);
            } 
            else if (this.Options[_selected] == LanguageOptions.Text.Spanish)
            {
                EnglishFlag.SetActive(false);
                FrenchFlag.SetActive(false);
                GermanFlag.SetActive(false);
                SpanishFlag.SetActive(true);
                ItalianFlag.SetActive(false);
            } 
            else if (this.Options[_selected] == LanguageOptions.Text.Italian) 
            {
                EnglishFlag.SetActive(false);
                FrenchFlag.SetActive(false);
                GermanFlag.SetActive(false);
                SpanishFlag.SetActive(false);
                ItalianFlag.SetActive(true);
            }
        }

        /// <summary>
        /// LoadLanguage runs first so that SelectOption reads the freshly loaded text setting.
        /// </summary>
        public override void Reset()
        {
            optionsSaveFile.LoadLanguage();
            SelectOption(optionsSaveFile.languageOptions.text);
            base.Reset();
            // The flag refresh comes after base.Reset, so it reflects whatever _selected holds
            // once the reset has finished.
            UpdateFlag();
        }

        protected override void SetText (bool valueChanged = true)
        {
            // When valueChanged is false, this override does nothing at all.
            if (valueChanged)
            {
                OnValueChanged();
            }
        }
    }
}
