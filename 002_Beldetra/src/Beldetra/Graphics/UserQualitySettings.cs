/*
 * Holds two parameterless signals that announce changes to light and post-effect settings, and a
 * serializable set of five post-effect flags that compare by value.
 */
using strange.extensions.signal.impl;

namespace Beldetra.Graphics
{
    public class UserQualitySettings
    {
        public Signal LightSettingsUpdated = new Signal();
        public Signal PostEffectSettingsUpdated = new Signal();
    }

    [System.Serializable]
    public class PostEffectSettings
    {
        public bool UseHighlighting;
        public bool UseBloom;
        public bool UseVignetting;
        public bool UseChromaticAbberation;
        public bool UseDepthOfField;

        /// <summary>
        /// Every effect starts on, so a fresh PostEffectSettings equals new
        /// PostEffectSettings(true, true, true, true, true).
        /// </summary>
        public PostEffectSettings()
        {
            UseHighlighting = true;
            UseBloom = true;
            UseVignetting = true;
            UseChromaticAbberation = true;
            UseDepthOfField = true;
        }

        public PostEffectSettings(bool highlighting, bool bloom, bool vignetting, bool chromaticAbberation, bool depthOfField)
        {
            UseHighlighting = highlighting;
            UseBloom = bloom;
            UseVignetting = vignetting;
            UseChromaticAbberation = chromaticAbberation;
            UseDepthOfField = depthOfField;
        }

        public override bool Equals(object obj)
        {
            // Returns false for null or for any object that isn't a PostEffectSettings, and true
            // only when all five flags match.
            var o = obj as PostEffectSettings;
            if (o == null)
            {
                return false;
            }
            return UseHighlighting.Equals(o.UseHighlighting) &&
                   UseBloom.Equals(o.UseBloom) &&
                   UseVignetting.Equals(o.UseVignetting) &&
                   UseChromaticAbberation.Equals(o.UseChromaticAbberation) &&
                   UseDepthOfField.Equals(o.UseDepthOfField);
        }
    }
}
