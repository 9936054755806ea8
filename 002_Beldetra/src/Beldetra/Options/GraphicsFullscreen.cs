/*
 * Toggle that stores the fullscreen choice in the saved graphics options.
 * GraphicsModel.UpdateResolution applies it together with the resolution, so it has no effect when
 * no resolution is saved.
 */
using UnityEngine;

namespace Beldetra.Options
{
    public class GraphicsFullscreen : GFXToggleOptionSelect
    {
        public override void ApplyChanges()
        {
            
        }

        protected override void OnValueChanged()
        {
            OptionsSaveFile.graphicsOptions.FullScreen = Toggle;
        }

        public override void Reset()
        {
            if (Application.isPlaying)
            {
                SelectOption(OptionsSaveFile.graphicsOptions.FullScreen);
            }
            base.Reset();
        }
    }
}
