/*
 * Post-effect toggle bound to the antialiasing flag of the custom quality settings; changes stay
 * pending, and Reset reloads the stored flag.
 */
namespace Beldetra.Options
{
    public class GraphicsAntialiasing : PostEffectItem
    {
        public override bool ApplyChangesImmediatly
        {
            get { return false; }
        }

        protected override void OnValueChanged()
        {
            // Skips the write while a quality preset has made the item non-interactable.
            if (IsInteractable())
            {
                OptionsSaveFile.graphicsOptions.CustomQualitySettings.Antialiasing = Toggle;
            }
        }

        public override void Reset()
        {
            SelectOption(OptionsSaveFile.graphicsOptions.CustomQualitySettings.Antialiasing);
            base.Reset();
        }
    }
}
