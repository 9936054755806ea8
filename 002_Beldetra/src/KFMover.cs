/*
 * Joins a CharacterMover to its animator. OnStart builds an AnimatorMachine from the signal
 * class's state list and creates a parameter driver for the same animator. Speed reads and writes
 * the driver's Speed, so it works only after OnStart has run.
 */
using UnityEngine;
using Beldetra.Common;
using strange.extensions.mediation.impl;

public class KFMover : CharacterMover
{
	private readonly FemkirkACAnimatorSignals _animatorSignals = new FemkirkACAnimatorSignals();

	private AnimatorMachine TheAnimatorMachine;

	private IFemkirkACAnimatorParams TheAnimatorDriver;

	protected override void OnStart()
	{
		TheAnimatorMachine = new AnimatorMachine(_animator, _animatorSignals.GetStateList());

		TheAnimatorDriver = new FemkirkACAnimatorParams();
		TheAnimatorDriver.TheAnimator = _animator;

	}

	protected override float Speed
	{
		get { return TheAnimatorDriver.Speed;}
		set { TheAnimatorDriver.Speed = value; }
	}
}
