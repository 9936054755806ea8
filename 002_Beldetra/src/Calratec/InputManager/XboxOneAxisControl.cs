/*
 * Reads one analog axis of a numbered joystick through Unity's legacy Input axes and presents it
 * as a button-like IControl. Value is the strongest of the axis reading and the merged controls'
 * stick magnitudes, with a 0.3 dead zone. ButtonDown and ButtonUp are both derived from Value. The
 * direction flags and ButtonPressed are constant false.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Calratec.InputManager {
/// <summary>
/// One-axis control.
/// Abstract away the specifics of the input mechanism implementation
/// </summary>
public class XboxOneAxisControl : IControl {
	
    private JoystickInput       handle;
    private List<IControl>      mergedControls = new List<IControl>();
    private bool                _buttonDownLastUpdate;
    public XboxOneAxisControl ( JoystickInput input, uint joystickId, uint axisId ) {
		
        handle = input;

        JoystickId = joystickId;
        AxisId = axisId;
    }

    public uint JoystickId {
        get;
        private set;
    }

    public uint AxisId {
        get;
        private set;
    }

    public JoystickInput id {
        get {
            return handle;
        }
    }

    public override string ToString() {
        return id.ToString();
    }

    public bool Left {
        get {
            return false;
        } 
    }

    public bool Right {
        get {
            return false;
        }
    }

    public bool Up {
        get {
            return false;
        }
    }

    public bool Down {
        get {
            return false;
        }
    }

    public bool ButtonDown {
        get {
            return Value > 0;     
        }
    }

    /// <summary>
    /// This edge detector keeps its state in the getter, so it must be read once per frame to track
    /// presses. It returns true once when Value drops to zero after a positive read, and a second
    /// read in the same frame returns false.
    /// </summary>
    public bool ButtonUp {
        get {
            float value = Value;
            if ( value == 0 && _buttonDownLastUpdate ) {
                _buttonDownLastUpdate = false;
                return true;
            }
            _buttonDownLastUpdate = value > 0;
            return false;
        }
    }

    public bool ButtonPressed {
        get {
            return false;
        }
    }

    public float Value {
        get {
            float magnitude = GetAxisValue( AxisId );
            // The foreach casts each merged IControl to ITwoAxisControl and compares that
            // control's vector magnitude with the axis value. Only the magnitude is kept, so the
            // direction is lost.
            foreach ( ITwoAxisControl mergedControl in mergedControls ) {
                if ( mergedControl.Value.magnitude > magnitude ) {
                    magnitude = mergedControl.Value.magnitude;
                }
            }
            if ( magnitude < 0.3f ) {
                magnitude = 0;
            }
            return magnitude;
        }
    }

    #region IControl

    private float GetAxisValue ( uint analogId ) {
       return Input.GetAxisRaw( "joystick " + JoystickId + " analog " + analogId );
    }

    public void Merge ( IControl newControl ) {
        mergedControls.Add( newControl );
    }

    #endregion
}

}
