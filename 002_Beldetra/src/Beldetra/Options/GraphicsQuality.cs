/*
 * Top-level quality picker with Low, Medium, High and Custom entries. Choosing a preset copies
 * that preset into the custom quality settings, then disables and resets the individual options
 * listed in ControlledOptions so they show the preset. Choosing Custom keeps the current settings
 * and makes those options editable.
 */
using System.Collections.Generic;
using Calratec.Menu;
using UnityEngine;

namespace Beldetra.Options
{
    public class GraphicsQuality : QualityOptionSelect
    {
        public MenuTextSO Custom;

        public List<CalratecOptionSelect> ControlledOptions;
        
        protected override void CreateOptions()
        {
            base.CreateOptions();
            Options.Add(Custom.Text);
        }

        public override void ApplyChanges()
        {
        }

        protected override void OnValueChanged()
        {
            OptionsSaveFile.graphicsOptions.QualitySetting = Quality;
            // Custom matches none of these branches, so the custom settings already stored are
            // kept.
            if (Quality == Quality.High)
            {
                OptionsSaveFile.graphicsOptions.CustomQualitySettings = GraphicsOptions.GraphicsQualitySettings.High;
            }
            else if (Quality == Quality.Medium)
            {
                OptionsSaveFile.graphicsOptions.CustomQualitySettings = GraphicsOptions.GraphicsQualitySettings.Medium;
            }
            else if (Quality == Quality.Low)
            {
                OptionsSaveFile.graphicsOptions.CustomQualitySettings = GraphicsOptions.GraphicsQualitySettings.Low;
            }
            OptionsSaveFile.graphicsOptions.CustomQualitySettings = OptionsSaveFile.graphicsOptions.Copy().CustomQualitySettings;

            foreach (var controlledOption in ControlledOptions)
            {
                if (Quality == Quality.Custom)
                {
                    controlledOption.interactable = true;
                }
                else
                {
                    controlledOption.interactable = false;
                    // This Reset runs after the preset was assigned above, so the disabled option
                    // reloads and shows the preset's value, for example Medium's shadow setting
                    // after Medium is chosen.
                    controlledOption.Reset();
                }
            }
        }

        public override void Reset()
        {
            if (Application.isPlaying)
            {
                SelectOption(OptionsSaveFile.graphicsOptions.QualitySetting);
                // Called directly so that the controlled options' interactable state matches the
                // saved setting whenever the menu is reset.
                OnValueChanged();
            }
            base.Reset();
        }
    }
}
