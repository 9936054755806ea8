/*
 * Base for graphics option pickers that keep changes pending instead of applying them at once. It
 * also guards menu navigation: while the options save reports changed graphics settings, cancel
 * and tab presses open an apply-changes warning instead of navigating. The navigation is handed to
 * the warning so it can run when the warning closes.
 */
using System;
using Calratec.Menu;
using UnityEngine.EventSystems;

namespace Beldetra.Options
{
    public class GFXOptionSelect : LocalisedOptionSelect
    {
        [Inject]
        public OptionsSaveFile OptionsSaveFile { get; set; }

        [Inject]
        public Graphics.IGraphicsModel graphicsModel { get; set; }

        public override bool ApplyChangesImmediatly
        {
            get { return false; }
        }

        public override void OnCancel(BaseEventData eventData)
        {
            // Cancel only warns while the control is not in its isSelected state; otherwise the
            // base class handles it.
            if (OptionsSaveFile.HasGFXSettingsChanged && !isSelected)
            {
                DisplayWarning(menuSignals.GoBack.Dispatch);
            }
            else
            {
                base.OnCancel(eventData);
            }
        }

        public override void OnTabLeft(BaseEventData eventData)
        {
            if (OptionsSaveFile.HasGFXSettingsChanged)
            {
                DisplayWarning(menuSignals.TabLeft.Dispatch);
            }
            else
            {
                base.OnTabLeft(eventData);
            }
        }

        public override void OnTabRight(BaseEventData eventData)
        {
            if (OptionsSaveFile.HasGFXSettingsChanged)
            {
                DisplayWarning(menuSignals.TabRight.Dispatch);
            }
            else
            {
                base.OnTabRight(eventData);
            }
        }

        private void DisplayWarning(Action onExit)
        {
            // Searches every child of this control's parent, inactive ones included, so a hidden
            // warning panel is found. If no panel exists, the navigation is dropped.
            var warning = transform.parent.GetComponentsInChildren<ApplyChangesWarning>(true);
            if (warning.Length > 0)
            {
                warning[0].ActionOnExit = onExit;
                warning[0].Visible = true;
            }
        }
    }
}
