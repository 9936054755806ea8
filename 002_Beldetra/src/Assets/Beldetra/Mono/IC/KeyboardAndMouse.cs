/*
 * Defines an InControl device profile that lets a keyboard act as a gamepad. Code that reads
 * InControl controls then sees the same Action, Menu, bumper and left-stick controls from either
 * device. The constructor sets the profile's descriptive text, platforms and value scaling, then
 * fills two tables: one for digital buttons and one for the keys that drive stick directions.
 */
using InControl;
using UnityEngine;

namespace Assets.Beldetra.Mono.IC
{
    public class KeyboardAndMouse : CustomInputDeviceProfile
    {
        public KeyboardAndMouse()
        {
            // Name and Meta are descriptive text for the profile.
            Name = "Keyboard/Mouse";
            Meta = "A keyboard and mouse combination profile.";

            // The profile is offered only on these three desktop platforms.
            SupportedPlatforms = new[]
            {
                "Windows",
                "Mac",
                "Linux"
            };

            // A sensitivity of 1, with dead zones spanning the whole 0 to 1 range, passes key
            // values through unscaled, so a held key reads as a full press.
            Sensitivity = 1.0f;
            LowerDeadZone = 0.0f;
            UpperDeadZone = 1.0f;

            // Where KeyCodeButton lists several keys, any one of them drives the target; for
            // example, both R and Backspace produce Action2.
            ButtonMappings = new[]
            {
                new InputControlMapping
                {
                    Handle = "Action 1",
                    Target = InputControlType.Action1,
                    Source = KeyCodeButton( KeyCode.Space )
                },

                new InputControlMapping
                {
                    Handle = "Action 2",
                    Target = InputControlType.Action2,
                    Source = KeyCodeButton( KeyCode.R, KeyCode.Backspace )
                },

                new InputControlMapping
                {
                    Handle = "Action 3",
                    Target = InputControlType.Action3,
                    Source = KeyCodeButton( KeyCode.E )
                },

                new InputControlMapping
                {
                    Handle = "Action 4",
                    Target = InputControlType.Action4,
                    Source = KeyCodeButton( KeyCode.Q )
                },

                new InputControlMapping
                {
                    Handle = "Start",
                    Target = InputControlType.Menu,
                    Source = KeyCodeButton( KeyCode.KeypadEnter, KeyCode.Return )
                },

                new InputControlMapping
                {
                    Handle = "Left Bumper",
                    Target = InputControlType.LeftBumper,
                    Source = KeyCodeButton( KeyCode.LeftControl )
                },

                new InputControlMapping
                {
                    Handle = "Right Bumper",
                    Target = InputControlType.RightBumper,
                    Source = KeyCodeButton( KeyCode.RightControl )
                }
            };

            // Movement keys go into the analog table as four half-axes. Opposite keys such as W
            // and S drive LeftStickUp and LeftStickDown, which InControl combines into the
            // LeftStickY value that IncontrolInputMap.GetAxis reads when no mapped control for
            // MOVE_Y_AXIS is deflected.
            AnalogMappings = new[]
            {
                new InputControlMapping
                {
                    Handle = "Move Up",
                    Target = InputControlType.LeftStickUp,
                    Source = KeyCodeButton( KeyCode.W, KeyCode.UpArrow )
                },

                new InputControlMapping
                {
                    Handle = "Move Down",
                    Target = InputControlType.LeftStickDown,
                    Source = KeyCodeButton( KeyCode.S, KeyCode.DownArrow )
                },

                new InputControlMapping
                {
                    Handle = "Move Left",
                    Target = InputControlType.LeftStickLeft,
                    Source = KeyCodeButton( KeyCode.A, KeyCode.LeftArrow )
                },

                new InputControlMapping
                {
                    Handle = "Move Right",
                    Target = InputControlType.LeftStickRight,
                    Source = KeyCodeButton( KeyCode.D, KeyCode.RightArrow )
                }
            };
        }
    }
}
