/*
 * Toggle whose choice is stored in, and reloaded from, the RealtimeReflections flag of the custom
 * quality settings. ApplyChanges is empty, so only OnValueChanged records the choice.
 */
using UnityEngine;

namespace Beldetra.Options
{
    public class GraphicsVSync : GFXToggleOptionSelect
    {
        public override void ApplyChanges()
        {
           
        }

        protected override void OnValueChanged()
        {
            OptionsSaveFile.graphicsOptions.CustomQualitySettings.RealtimeReflections = Toggle;
        }
        public override void Reset()
        {
            if (Application.isPlaying)
            {
                SelectOption(OptionsSaveFile.graphicsOptions.CustomQualitySettings.RealtimeReflections);
            }
            base.Reset();
        }
    }
}
