/*
 * Wraps Aled's Unity Animator. Init must run first, because it builds the reader and hands the
 * animator to the parameter driver. The query methods read layer 0 through the reader.
 * ForceAnimatorToWalking jumps layer 0 straight to the walking state.
 */
using Calratec.Common;
using UnityEngine;

public class AledAnimator
{
    private Animator _aledAnimator;
    private AnimatorReader _animatorReader;
    private AledSurfaceACAnimatorSignals _animatorSignals = new AledSurfaceACAnimatorSignals();
    public AledSurfaceACAnimatorParams theAnimatorDriver = new AledSurfaceACAnimatorParams(); 

    public void Init(Animator aledAnimator)
    {
        _aledAnimator = aledAnimator;
        _animatorReader = new AnimatorReader(_aledAnimator);
        theAnimatorDriver.TheAnimator = _aledAnimator;
    }

    public bool IsInTurningAnimaiton()
    {
        // True only while layer 0's current state hash matches the turn blend tree.
        return _animatorReader.GetNowStateHash(0) == _animatorSignals.BaseLayer_TurnBlendTree.GetNameHash();
    }

    public float GetNormTime()
    {
        return _animatorReader.GetStateTime(0, 0);
    }


    public void ForceAnimatorToWalking()
    {
        _aledAnimator.Play("Movement.walking", 0);
    }
}
