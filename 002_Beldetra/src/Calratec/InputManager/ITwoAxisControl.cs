/*
 * Defines a two-axis stick abstraction and two implementations: one holds a settable vector and
 * one wraps an InControl two-axis control. Both accept merged controls. Each direction flag is
 * true if any merged control reports it, and otherwise falls back to the control's own reading, so
 * several physical sticks can drive one logical stick. Merged controls are held by reference and
 * queried again on every property read.
 */
using UnityEngine;
using InControl;

namespace Calratec.InputManager {
/// <summary>
/// A stick as the contexts read it for a frame: its direction flags and its vector.
/// </summary>
public interface ITwoAxisControl {

    bool Left { get; }
    bool Right { get; }
    bool Up { get; }
    bool Down { get; }
    Vector2 Value { get; }

    void Merge ( ITwoAxisControl newControl );
}

/// <summary>
/// Two-axis control.
/// Abstract away the specifics of the input mechanism implementation
/// </summary>
public class VirtualTwoAxisControl : ITwoAxisControl {

    private Vector2 direction;
    /// <summary>
    /// Merged controls are only ever appended, and nothing here removes or deduplicates them, so
    /// every merge stays in effect for the object's lifetime.
    /// </summary>
    private System.Collections.Generic.List<ITwoAxisControl>  mergedControls = new System.Collections.Generic.List<ITwoAxisControl>();

    public VirtualTwoAxisControl () {
    
        direction = Vector2.zero;
    }

    public VirtualTwoAxisControl ( Vector2 value ) {

        direction = value;
    }

    public void Merge ( ITwoAxisControl newControl ) {
 
        mergedControls.Add( newControl );
    }

    #region ITwoAxisControl

    /// <summary>
    /// Merged controls are checked first and any true wins. Only after that is the sign of the own
    /// vector used, so an x of exactly zero reports neither Left nor Right.
    /// </summary>
    public bool Left {
        get { 
            foreach ( var mergedControl in mergedControls ) {
                if ( mergedControl.Left ) {
                    return true;
                }
            }   

            return direction.x < 0;
        }
    }

    public bool Right {
        get { 
            foreach ( var mergedControl in mergedControls ) {
                if ( mergedControl.Right ) {
                    return true;
                }
            }   

            return direction.x > 0;
        }
    }

    public bool Up {
        get { 
            foreach ( var mergedControl in mergedControls ) {
                if ( mergedControl.Up ) {
                    return true;
                }
            }   

            return direction.y > 0;
        }
    }
        
    public bool Down {
        get { 
            foreach ( var mergedControl in mergedControls ) {
                if ( mergedControl.Down ) {
                    return true;
                }
            }   

            return direction.y < 0;
        }
    }

    /// <summary>
    /// Unlike the flags, Value returns only this control's own vector, and merged controls do not
    /// affect it. The setter moves the virtual stick, which also changes the flags.
    /// </summary>
    public Vector2 Value {
        get {
            return direction;
        }

        set {
            direction = value;
        }
    }

	#endregion
}


/// <summary>
/// Wraps an InControl stick and reads its flags and vector live on each access. id returns the
/// JoystickInput given at construction, and ToString prints it.
/// </summary>
public class InControlTwoAxisControl : ITwoAxisControl {
	
    private JoystickInput handle;
    private InControl.TwoAxisInputControl _inControlCtrl;
    private System.Collections.Generic.List<ITwoAxisControl>  mergedControls = new System.Collections.Generic.List<ITwoAxisControl>();

    public InControlTwoAxisControl ( JoystickInput input, InControl.TwoAxisInputControl control ) {
     
        handle      = input;
        _inControlCtrl  = control;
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
            foreach ( var mergedControl in mergedControls ) {
                if ( mergedControl.Left ) {
                    return true;
                }
            }   

            return _inControlCtrl.Left;
        }
    }

    public bool Right {
        get { 
            foreach ( var mergedControl in mergedControls ) {
                if ( mergedControl.Right ) {
                    return true;
                }
            }   

            return _inControlCtrl.Right;
        }
    }

    public bool Up {
        get { 
            foreach ( var mergedControl in mergedControls ) {
                if ( mergedControl.Up ) {
                    return true;
                }
            }   

            return _inControlCtrl.Up;
        }
    }
        
    public bool Down {
        get { 
            foreach ( var mergedControl in mergedControls ) {
                if ( mergedControl.Down ) {
                    return true;
                }
            }   

            return _inControlCtrl.Down;
        }
    }

    public Vector2 Value {
        get {
            // Picks the longest vector among the InControl reading and the merged controls. The
            // comparison is strictly greater, so on a tie the earlier candidate, starting with the
            // own stick, is kept.
            float magnitude = _inControlCtrl.Vector.magnitude;
            Vector2 highestVector = _inControlCtrl.Vector;
            foreach ( var mergedControl in mergedControls ) {
                if ( mergedControl.Value.magnitude > magnitude ) {
                    magnitude = mergedControl.Value.magnitude;
                    highestVector = mergedControl.Value;
                }
            }   
            // The dead zone is applied after selection. A winner of (0.2, 0.1), magnitude about
            // 0.22, becomes zero, while (0.3, 0) passes unchanged.
            if ( highestVector.magnitude < 0.3f ) {
                highestVector = Vector2.zero;
            }
            return highestVector;
        }
    }
    #region IControl
    public void Merge ( ITwoAxisControl newControl ) {
 
        mergedControls.Add( newControl );
    }

    #endregion
}

}
