/*
 * Picker for the frame-rate choice with three entries, 30 FPS, 60 FPS and VSync. Its index is cast
 * to TargetFPS, so the order of the entries must follow that enum's integer values.
 */
using UnityEngine;

namespace Beldetra.Options
{
    public class GraphicsTargetFPS : GFXOptionSelect
    {
        public MenuTextSO ThirtyFPS;
        public MenuTextSO SixtyFPS;
        public MenuTextSO VSyncOn;

        protected override void OnConstructed()
        {
            base.OnConstructed();
            if (Application.isPlaying)
            {
                Options.Add(ThirtyFPS.Text);
                Options.Add(SixtyFPS.Text);
                Options.Add(VSyncOn.Text);
                SetText(false);
            }
        }

        public override void ApplyChanges()
        {
        }

        private TargetFPS Fps
        {
            get { return (TargetFPS) _selected; }
        }

        protected override void OnValueChanged()
        {
            OptionsSaveFile.graphicsOptions.FPS = Fps;
        }

        public override void Reset()
        {
            if (Application.isPlaying)
            {
                // Sets the index straight from the saved value and passes true to SetText, unlike
                // the other Reset methods here, which go through SelectOption.
                _selected = (int) OptionsSaveFile.graphicsOptions.FPS;
                SetText(true);
            }
            base.Reset();
        }
    }
}
