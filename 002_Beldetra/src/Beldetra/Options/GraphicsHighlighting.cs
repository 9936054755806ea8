/*
 * Post-effect toggle for the highlighting flag of the custom quality settings; it writes the flag
 * only while interactable, so a preset's value is kept when the item is disabled.
 */
namespace Beldetra.Options
{
    public class GraphicsHighlighting : PostEffectItem
    {
        [Inject]
        public Graphics.IGraphicsModel graphicsModel { get; set; }

        public override bool ApplyChangesImmediatly
        {
            get { return false; }
        }

        protected override void OnValueChanged()
        {
            if (IsInteractable())
            {
                OptionsSaveFile.graphicsOptions.CustomQualitySettings.Highlighting = Toggle;
            }
        }

        public override void Reset()
        {
            SelectOption(OptionsSaveFile.graphicsOptions.CustomQualitySettings.Highlighting);
            base.Reset();
        }
    }
}
