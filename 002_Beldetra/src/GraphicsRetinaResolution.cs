/*
 * Toggle for the mobile retina-resolution option that writes the choice and saves the mobile
 * options on every change; ApplyChanges is empty.
 */
using UnityEngine;

public class GraphicsRetinaResolution : Beldetra.Options.GFXToggleOptionSelect
{
    public override void ApplyChanges()
    {
    }

    protected override void OnValueChanged()
    {
        OptionsSaveFile.mobileOptions.RetinaResolution = Toggle;
        OptionsSaveFile.SaveMobileGfx();
    }

    public override void Reset()
    {
        if (Application.isPlaying)
        {
            SelectOption(OptionsSaveFile.mobileOptions.RetinaResolution);
        }
        base.Reset();
    }
}
