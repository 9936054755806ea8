/*
 * Subtitle toggle backed by the options save file. ApplyChanges stores the selected index as the
 * subtitles enum and saves it. Reset reloads the stored value and reselects it.
 */
using UnityEngine;
using Calratec.Menu;

namespace Beldetra.Options
{
    public class LanguageSubtitles : ToggleOptionSelect
    {
        [Inject]
        public OptionsSaveFile optionsSaveFile { get; set; }

        public override void ApplyChanges()
        {
            optionsSaveFile.languageOptions.subtitles = (LanguageOptions.Subtitles)_selected;
            optionsSaveFile.SaveLanguage();
        }

        public override void Reset()
        {
            // The save file is only touched in play mode, so an edit-time reset just runs the base
            // reset.
            if (Application.isPlaying) {
                optionsSaveFile.LoadLanguage();
                SelectOption((int) optionsSaveFile.languageOptions.subtitles);
            }
            base.Reset();
        }
    }
}
