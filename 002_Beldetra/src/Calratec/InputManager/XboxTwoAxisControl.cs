/*
 * Reads a two-axis stick of a numbered joystick from two Unity legacy input axes and exposes it as
 * an ITwoAxisControl that other sticks can be merged into. Only Value carries input: it returns
 * the longest of the own vector and the merged vectors, zeroed below magnitude 0.3. The direction
 * flags are constant false and do not consult merged controls.
 */
using System.Collections.Generic;
using UnityEngine;


namespace Calratec.InputManager {
/// <summary>
/// Two-axis control.
/// Abstract away the specifics of the input mechanism implementation
/// </summary>
public class XboxTwoAxisControl : ITwoAxisControl {
	
    private JoystickInput       handle;
    private List<ITwoAxisControl>      mergedControls = new List<ITwoAxisControl>();
    
    public XboxTwoAxisControl ( JoystickInput input, uint joystickId, uint horizontalAxisId, uint verticalAxisId ) {

        handle = input;

        JoystickId = joystickId;
        HorizontalAnalogId = horizontalAxisId;
        VerticalAnalogId = verticalAxisId; 
    }

    public uint JoystickId {
        get;
        private set;
    }

    public uint HorizontalAnalogId {
        get;
        private set;
    }

    public uint VerticalAnalogId {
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

    #region ITwoAxisControl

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

    public Vector2 Value {
        get {
            // The axes are read raw, so no Unity smoothing or dead zone applies before the 0.3 cut
            // below. A merged vector replaces the own one only when it is strictly longer.
            Vector2 returnVector = new Vector2( GetAxisValue( HorizontalAnalogId ), GetAxisValue( VerticalAnalogId ) );
            float magnitude = returnVector.magnitude;
            foreach( var mergedControl in mergedControls ) {
                if ( mergedControl.Value.magnitude > magnitude ) {
                    magnitude = mergedControl.Value.magnitude;
                    returnVector = mergedControl.Value;
                }
            }   
            if ( returnVector.magnitude < 0.3f ) {
                returnVector = Vector2.zero;
            }
            return returnVector;
        }
    }

	#endregion

    private float GetAxisValue ( uint analogId ) {  
        // Builds an axis name such as "joystick 1 analog 3". An axis with exactly that name must
        // be defined in the project's input settings for GetAxisRaw to read it.
        return Input.GetAxisRaw( "joystick " + JoystickId + " analog " + analogId );
    }

    public void Merge ( ITwoAxisControl newControl ) {
 
        mergedControls.Add( newControl );
    }
}

}
