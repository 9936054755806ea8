/*
 * Stores Antoine's movement speed in his animator parameters. OnStart builds a state machine and
 * parameter driver on the inherited animator.
 */
using Beldetra.Common;
using UnityEngine;

public class AntoineMover : CharacterMover
{
	private AnimatorMachine TheAnimatorMachine;
	private IAntoineSurfaceACAnimatorParams TheAnimatorDriver;
	private readonly AntoineSurfaceACAnimatorSignals _animatorSignals = new AntoineSurfaceACAnimatorSignals();

	protected override void OnStart()
	{
		TheAnimatorMachine = new AnimatorMachine(_animator, _animatorSignals.GetStateList());
		TheAnimatorDriver = new AntoineSurfaceACAnimatorParams();
		TheAnimatorDriver.TheAnimator = _animator;
	}

	protected override float Speed
	{
		get
		{
			// Before OnStart runs there is no driver, so speed reads as zero.
			if (TheAnimatorDriver == null)
			{
				return 0;
			}
			return TheAnimatorDriver.Speed;
		}
		set
		{
			TheAnimatorDriver.Speed = value;
		}
	}
}
