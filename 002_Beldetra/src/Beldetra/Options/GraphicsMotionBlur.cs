/*
 * Post-effect toggle for the motion blur flag of the custom quality settings; the stored flag is
 * loaded on Reset and written back on change while the item is interactable.
 */
namespace Beldetra.Options
{
    public class GraphicsMotionBlur : PostEffectItem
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
                OptionsSaveFile.graphicsOptions.CustomQualitySettings.MotionBlur = Toggle;
            }
        }

        public override void Reset()
        {
            SelectOption(OptionsSaveFile.graphicsOptions.CustomQualitySettings.MotionBlur);
            base.Reset();
        }
    }
}
