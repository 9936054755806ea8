/*
 * Maps each game input to a list of InControl control types and answers key and axis queries
 * against the device InControl reports as active. A query checks the listed controls in the order
 * they were added and succeeds on the first match, so several controls can serve one input.
 */
using Beldetra.Common;
using System;
using System.Collections.Generic;
using InControl;
using UnityEngine;

namespace Beldetra.Incontrol
{

    public class IncontrolInputMap
    {
        private Dictionary<Inputs, List<InputControlType>> _inputMap = new Dictionary<Inputs, List<InputControlType>>();

        public IncontrolInputMap()
        {
            // An empty list is pre-filled for every Inputs value, so AddInput and GetIncontrolType
            // find a list for any defined input without checking first.
            foreach (Inputs n in Enum.GetValues(typeof(Inputs)))
            {
                _inputMap.Add(n, new List<InputControlType>());
            }
        }

        /// <summary>
        /// Returns true if any mapped control went down this frame; an input with no mappings never
        /// reports a press.
        /// </summary>
        public bool GetKeyDown(Inputs beldetraInput)
        {
            var incontrolList = GetIncontrolType(beldetraInput);
            foreach (var incontrolType in incontrolList)
            {
                if (InputManager.ActiveDevice.GetControl(incontrolType).WasPressed)
                {
                    return true;
                }
            }
            return false;
        }

        public bool GetKeyUp(Inputs beldetraInput)
        {
            var incontrolList = GetIncontrolType(beldetraInput);
            foreach (var incontrolType in incontrolList)
            {
                if (InputManager.ActiveDevice.GetControl(incontrolType).WasReleased)
                {
                    return true;
                }
            }
            return false;
        }

        public bool GetKey(Inputs beldetraInput)
        {
            var incontrolList = GetIncontrolType(beldetraInput);
            foreach (var incontrolType in incontrolList)
            {
                if (InputManager.ActiveDevice.GetControl(incontrolType).IsPressed)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first mapped control that reads non-zero. If none does, MOVE_X_AXIS and
        /// MOVE_Y_AXIS fall back to the left stick, so stick input still counts when only other
        /// controls are mapped. Any other input returns the last control's near-zero reading, or 0
        /// when it has no mappings.
        /// </summary>
        public float GetAxis(Inputs beldetraInput)
        {
            var incontrolList = GetIncontrolType(beldetraInput);
            var value =0f;
            foreach (var incontrolType in incontrolList)
            {
                value = InputManager.ActiveDevice.GetControl(incontrolType).Value;
                if (Mathf.Abs(value) > Mathf.Epsilon) return value;
            }
            if (beldetraInput == Inputs.MOVE_X_AXIS)
            {
                value = InputManager.ActiveDevice.LeftStickX.Value;
            }

            if (beldetraInput == Inputs.MOVE_Y_AXIS)
            {
                value = InputManager.ActiveDevice.LeftStickY.Value;
            }

            return value;
        }

        /// <summary>
        /// Returns the stored list itself, so adding to the result changes the map.
        /// </summary>
        public List<InputControlType> GetIncontrolType(Inputs BeldetraInput)
        {
            var list = new List<InputControlType>();
            _inputMap.TryGetValue(BeldetraInput, out list);
            return list;
        }

        public void AddInput(Inputs key, InputControlType value)
        {
            List<InputControlType> inputs;
            _inputMap.TryGetValue(key, out inputs);
            inputs.Add(value);
        }
    }
}
