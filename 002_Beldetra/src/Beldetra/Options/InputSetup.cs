/*
 * Input-type picker that shows the controller layout panel for a gamepad and the mouse layout
 * panel for keyboard and mouse. Applying writes the type to the input options and saves it at
 * once. Reset reloads the saved input first, which discards a choice that was never applied.
 */
using UnityEngine;
using UnityEngine.UI;
using Calratec.Menu;
using Calratec.InputManager.GUI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

namespace Beldetra.Options
{
    public class InputSetup : CalratecOptionSelect<InputOptions.SelectableInputTypes>
    {
        public CanvasGroupFader ControllerLayout;
        public CanvasGroupFader MouseLayout;

        [Inject]
        public OptionsSaveFile optionsSaveFile { get; set; }

        protected override void OnStart()
        {
            base.OnStart();
            // Runs once at start so that the panels match the initial selection.
            OnValueChanged();
        }

        protected override void OnValueChanged()
        {
            base.OnValueChanged();

            // Any other input type hides both panels.
            if (Options[_selected] == InputOptions.SelectableInputTypes.Gamepad)
            {
                ControllerLayout.Visible = true;
            }
            else
            {
                ControllerLayout.Visible = false;
            }

            if (Options[_selected] == InputOptions.SelectableInputTypes.KeyboardAndMouse)
            {
                MouseLayout.Visible = true;
            }
            else
            {
                MouseLayout.Visible = false;
            }
        }

        public override void ApplyChanges()
        {
            optionsSaveFile.inputOptions.inputType = Options[_selected];

            optionsSaveFile.SaveInput();
        }

        public override void Reset()
        {
            if (Application.isPlaying)
            {
                // Loads from storage before selecting, so Reset shows the last saved type.
                optionsSaveFile.LoadInput();
                SelectOption(optionsSaveFile.inputOptions.inputType);
                OnValueChanged();
            }
            base.Reset();
        }
    }
}
