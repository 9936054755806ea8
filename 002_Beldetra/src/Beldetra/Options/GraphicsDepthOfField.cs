/*
 * Post-effect toggle for the depth-of-field flag of the custom quality settings. Reset loads the
 * stored flag, and OnValueChanged writes it back only while the item is interactable.
 */
namespace Beldetra.Options
{
    public class GraphicsDepthOfField : PostEffectItem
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
                OptionsSaveFile.graphicsOptions.CustomQualitySettings.DepthOfField = Toggle;
            }
        }

        /// <summary>
        /// Unlike the Reset methods of the non-post-effect options, this one also runs outside play
        /// mode.
        /// </summary>
        public override void Reset()
        {
            SelectOption(OptionsSaveFile.graphicsOptions.CustomQualitySettings.DepthOfField);
            base.Reset();
        }
    }
}
