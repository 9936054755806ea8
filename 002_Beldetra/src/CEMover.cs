/*
 * Fits CharacterMover to this character. OnStart builds an AnimatorMachine from the English signal
 * state list and an EnglishAnimatorParams wrapper over the same animator. Speed then reads and
 * writes that wrapper.
 */
using UnityEngine;
using Beldetra.Common;

public class CEMover : CharacterMover
{
    private AnimatorMachine TheAnimatorMachine;
    private IEnglishAnimatorParams TheAnimatorDriver;
    private readonly EnglishAnimatorSignals _animatorSignals = new EnglishAnimatorSignals();

    protected override void OnStart()
    {
        TheAnimatorMachine = new AnimatorMachine(_animator, _animatorSignals.GetStateList());
        TheAnimatorDriver = new EnglishAnimatorParams();
        TheAnimatorDriver.TheAnimator = _animator;
    }

    override protected float Speed { get { return TheAnimatorDriver.Speed; } set{ TheAnimatorDriver.Speed = value; } }
}
