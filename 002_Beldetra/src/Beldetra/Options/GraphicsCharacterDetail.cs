/*
 * Quality picker that stores its Low, Medium or High choice as the texture detail of the custom
 * quality settings; GraphicsModel turns that value into a texture limit and an LOD bias.
 */
using UnityEngine;

namespace Beldetra.Options
{
    public class GraphicsCharacterDetail : QualityOptionSelect
    {
        public override void ApplyChanges()
        {
        }

        protected override void OnValueChanged()
        {
            OptionsSaveFile.graphicsOptions.CustomQualitySettings.TextureDetail = Quality;
        }

        public override void Reset()
        {
            if (Application.isPlaying)
            {
                SelectOption(OptionsSaveFile.graphicsOptions.CustomQualitySettings.TextureDetail);
            }
            base.Reset();
        }
    }
}
