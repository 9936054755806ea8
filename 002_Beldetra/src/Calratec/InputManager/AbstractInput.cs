/*
 * Base for inputs that repeat on a timer. Subclasses implement Update and Merge and call isTick
 * each frame. isTick counts Time.deltaTime down and fires once per MaxTime seconds, and Release
 * makes the next isTick fire at once.
 */
using UnityEngine;

namespace Calratec.InputManager {
public abstract class AbstractInput {
    #region Properties
    protected float MaxTime;
    #endregion
	
    #region Fields
    private float _tickCountdown;
    #endregion

    public abstract void Update();
    public abstract void Merge( AbstractInput newInput );

    #region Constructors
    public AbstractInput() {
        MaxTime = 0;
    }

    public AbstractInput( float delayTime ) {
        MaxTime = delayTime;
    }
    #endregion

    protected bool isTick() {
        _tickCountdown -= Time.deltaTime;
        // With MaxTime 0.5 at 60 fps this returns true about every 30 frames, and with MaxTime 0
        // it returns true on every call.
        if( _tickCountdown > 0 ) return false;
        _tickCountdown = MaxTime;
        return true;
    }

    protected void Release() {
        _tickCountdown = 0;
    }
}

}
