/*
 * Toggle for large mobile icons that saves the mobile options as soon as the value changes, since
 * ApplyChanges is empty. IconScale reads this same LargeIcons value.
 */
using UnityEngine;

public class GraphicsLargeIcons : Beldetra.Options.GFXToggleOptionSelect
{
    public override void ApplyChanges()
    {
    }

    protected override void OnValueChanged()
    {
        OptionsSaveFile.mobileOptions.LargeIcons = Toggle;
        OptionsSaveFile.SaveMobileGfx();
    }

    public override void Reset()
    {
        if (Application.isPlaying)
        {
            SelectOption(OptionsSaveFile.mobileOptions.LargeIcons);
        }
        base.Reset();
    }
}
