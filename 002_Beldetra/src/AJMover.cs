/*
 * Fits CharacterMover to this character. OnStart builds an AnimatorMachine from the signal state
 * list and an AledAnimatorParams wrapper over the same animator. Speed then reads and writes that
 * wrapper.
 */
using Beldetra.Common;
using UnityEngine;

public class AJMover : CharacterMover
{
    private AnimatorMachine TheAnimatorMachine;
    private IAledAnimatorParams TheAnimatorDriver;
    private readonly AledAnimatorSignals _animatorSignals = new AledAnimatorSignals();

    protected override void OnStart()
    {
        TheAnimatorMachine = new AnimatorMachine(_animator, _animatorSignals.GetStateList());
        TheAnimatorDriver = new AledAnimatorParams();
        TheAnimatorDriver.TheAnimator = _animator;
    }

    /// <summary>
    /// TheAnimatorDriver is only set in OnStart, so Speed can't be used before then.
    /// </summary>
    override protected float Speed { get { return TheAnimatorDriver.Speed; } set{ TheAnimatorDriver.Speed = value; } }
}
