/*
 * Links a CharacterMover to its animator. OnStart creates an AnimatorMachine from the signal
 * class's state list, plus a parameter driver bound to the same animator. The Speed override
 * passes through to the driver, so it needs OnStart to have run first.
 */
using UnityEngine;
using Beldetra.Common;
using strange.extensions.mediation.impl;

public class SJMover : CharacterMover
{
	private readonly JohnsonACAnimatorSignals _animatorSignals = new JohnsonACAnimatorSignals();

	private AnimatorMachine TheAnimatorMachine;

	private IJohnsonACAnimatorParams TheAnimatorDriver;

	protected override void OnStart()
	{
		TheAnimatorMachine = new AnimatorMachine(_animator, _animatorSignals.GetStateList());

		TheAnimatorDriver = new JohnsonACAnimatorParams();
		TheAnimatorDriver.TheAnimator = _animator;

	}

	protected override float Speed
	{
		get { return TheAnimatorDriver.Speed;}
		set { TheAnimatorDriver.Speed = value; }
	}
}
