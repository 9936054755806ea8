/*
 * Apply-changes menu item that, while graphics settings have unsaved changes, opens the
 * apply-changes warning instead of going back or switching tabs, and hands it that navigation to
 * run on exit.
 */
using System;
using Calratec.Menu;
using Beldetra.Options;
using UnityEngine.EventSystems;

public class GfxMenuGfxApplyChanges : GfxApplyChanges
{
    public override bool ApplyChangesImmediatly
    {
        get { return false; }
    }

    public override void OnCancel(BaseEventData eventData)
    {
        // Unlike GFXOptionSelect, cancel here warns whatever the selection state.
        if (OptionsSaveFile.HasGFXSettingsChanged)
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
            // With no changes, tabbing dispatches the signal directly instead of calling the base
            // handler.
            menuSignals.TabLeft.Dispatch();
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
            menuSignals.TabRight.Dispatch();
        }
    }

    private void DisplayWarning(Action onExit)
    {
        // If no warning is found among the parent's children, the navigation is not performed.
        var warning = transform.parent.GetComponentsInChildren<ApplyChangesWarning>(true);
        if (warning.Length > 0)
        {
            warning[0].ActionOnExit = onExit;
            warning[0].Visible = true;
        }
    }
}
