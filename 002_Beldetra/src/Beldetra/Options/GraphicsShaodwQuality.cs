/*
 * Quality picker that stores its Low, Medium or High choice as the shadow resolution of the custom
 * quality settings; GraphicsModel maps that value to a shadow map size and a shadow distance.
 */
using UnityEngine;

namespace Beldetra.Options
{
    public class GraphicsShaodwQuality : QualityOptionSelect
    {
        public override void ApplyChanges()
        {
        }

        protected override void OnValueChanged()
        {
            OptionsSaveFile.graphicsOptions.CustomQualitySettings.ShadowResolution = Quality;
        }

        public override void Reset()
        {
            if (Application.isPlaying)
            {
                SelectOption(OptionsSaveFile.graphicsOptions.CustomQualitySettings.ShadowResolution);
            }
            base.Reset();
        }
    }
}
