/*
 * Picker for Low, Medium and High whose list index is cast to and from the Quality enum, so the
 * list order must follow that enum's integer values.
 */
using UnityEngine;

namespace Beldetra.Options
{
    public class QualityOptionSelect : GFXOptionSelect
    {
        public MenuTextSO Low;
        public MenuTextSO Medium;
        public MenuTextSO High;

        public virtual Quality Quality
        {
            get { return (Quality)_selected; }
        }

        public void SelectOption(Quality quality)
        {
            _selected = (int) quality;
            SetText();
        }

        protected override void OnConstructed()
        {
            base.OnConstructed();
            if (Application.isPlaying)
            {
                CreateOptions();
                SetText(false);
            }
        }

        protected virtual void CreateOptions()
        {
            // Clearing first lets subclasses call the base method and then append entries, such as
            // Custom, without duplicates on a repeated call.
            Options.Clear();
            Options.Add(Low.Text);
            Options.Add(Medium.Text);
            Options.Add(High.Text);
        }
    }
}
