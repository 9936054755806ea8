/*
 * Moves Pierre, reading and writing his speed through an animator-parameter driver that OnStart
 * binds to the inherited animator.
 */
using Beldetra.Common;
using UnityEngine;

public class PierreMover : CharacterMover
{
	private AnimatorMachine TheAnimatorMachine;
	
	private IPierreSurfaceACAnimatorParams TheAnimatorDriver;
	private readonly PierreSurfaceACAnimatorSignals _animatorSignals = new PierreSurfaceACAnimatorSignals();

	protected override void OnStart()
	{
		TheAnimatorMachine = new AnimatorMachine(_animator, _animatorSignals.GetStateList());
		TheAnimatorDriver = new PierreSurfaceACAnimatorParams();
		TheAnimatorDriver.TheAnimator = _animator;
	}

	protected override float Speed { 
		get {  
			// Reads as 0 until OnStart has created the driver; the setter needs OnStart to have
			// run first.
			return TheAnimatorDriver == null ? 0 : TheAnimatorDriver.Speed;
		}
		set {  
			TheAnimatorDriver.Speed = value;
		}
	}
}
