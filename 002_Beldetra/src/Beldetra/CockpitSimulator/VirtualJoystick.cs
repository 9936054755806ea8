/*
 * Turns a left-button mouse drag into a joystick vector. Pressing sets the origin, and while the
 * button is held the cursor offset is divided by size and clamped on each axis to [-1, 1]. With
 * size 20, a cursor 10 px right of and 40 px above the origin gives (0.5, 1). Releasing zeroes the
 * value, and Update must run every frame.
 */
using Beldetra.Common;

using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;


using UnityEngine;

namespace Beldetra.CockpitSimulator
{
    public class VirtualJoystick
    {
        public float size;
        Vector2 _value;
        public Vector2 Value
        {
            get
            {
                return _value;
            }
            set
            { 
                _value = value;
            }
        }

        Vector3 origin;
        bool isActive = false;

        public VirtualJoystick(float size)
        {
            this.size = size;
        }

        public void Update()
        {
            if (Input.GetMouseButtonDown(0))
            {
                origin = Input.mousePosition;

                isActive = true;
            }

            // If the press and release land in the same frame, this check runs after the press and
            // leaves the joystick inactive with a zero value.
            if (Input.GetMouseButtonUp(0))
            {
                isActive = false;
                Value = Vector2.zero;
            }

            if (isActive)
            {
                Vector2 temp = new Vector2();

                temp.x = Input.mousePosition.x - origin.x;
                temp.x = Mathf.Clamp(temp.x / size, -1, 1);

                temp.y = Input.mousePosition.y - origin.y;
                temp.y = Mathf.Clamp(temp.y / size, -1, 1);

                Value = temp;
            }
        }
    }
}
