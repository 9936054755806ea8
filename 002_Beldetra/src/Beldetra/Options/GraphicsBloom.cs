/*
 * Post-effect toggle whose single choice sets both the bloom flag and the vignetting flag of the
 * custom quality settings, while Reset reads back only the bloom flag.
 */
namespace Beldetra.Options
{
    public class GraphicsBloom : PostEffectItem
    {
        [Inject]
        public Graphics.IGraphicsModel graphicsModel { get; set; }

        public override bool ApplyChangesImmediatly
        {
            get { return false; }
        }

        protected override void OnValueChanged()
        {
            // As in the other post-effect items, nothing is written while the item is not
            // interactable.
            if (IsInteractable())
            {
                OptionsSaveFile.graphicsOptions.CustomQualitySettings.Bloom = Toggle;
                OptionsSaveFile.graphicsOptions.CustomQualitySettings.Vignetting = Toggle;
            }
        }

        public override void Reset()
        {
            SelectOption(OptionsSaveFile.graphicsOptions.CustomQualitySettings.Bloom);
            base.Reset();
        }
    }
}
