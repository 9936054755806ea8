/*
 * Two-state graphics option whose list holds the On and Off texts; it maps the selected index to
 * and from the Toggle enum by the enum's integer value.
 */
using UnityEngine;

namespace Beldetra.Options
{
    public class GFXToggleOptionSelect : GFXOptionSelect
    {
        public MenuTextSO On;
        public MenuTextSO Off;

        public virtual Toggle Toggle
        {
            get { return (Toggle) _selected; }
        }

        public void SelectOption(Toggle toggle)
        {
            _selected = (int)toggle;
            SetText();
        }

        protected override void OnConstructed()
        {
            base.OnConstructed();
            if (Application.isPlaying)
            {
                // The order of these entries must follow the Toggle enum's integer values for the
                // casts above to pick the right text.
                Options.Add(On.Text);
                Options.Add(Off.Text);
                SetText(false);
            }
        }
    }
}
