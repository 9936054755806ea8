/*
 * Routes the base head rotation's tilt and angle through an animator parameter driver that Start
 * creates and binds to _animator, with Weight set to full. HeadTilt and HeadAngle have no driver
 * until Start runs.
 */
using UnityEngine;
using Calratec.Scripts;

public class PMHeadRotation : CharacterHeadRotation
{
	public Animator _animator;


	public IPierreSurfaceACAnimatorParams TheAnimatorDriver
	{
		get;
		set;
	}

	void Start()
	{
		Weight = 1;
		TheAnimatorDriver = new PierreSurfaceACAnimatorParams();
		TheAnimatorDriver.TheAnimator = _animator;
	}

	protected override float HeadTilt
	{
		get
		{
			return TheAnimatorDriver.HeadTilt;
		}
		set
		{
			TheAnimatorDriver.HeadTilt = value;
		}
	}

	protected override float HeadAngle
	{
		get
		{
			return TheAnimatorDriver.HeadAngle;
		}
		set
		{
			TheAnimatorDriver.HeadAngle = value;
		}
	}
}
