/*
 * Drives a character's head look through animator parameters: the yaw and pitch from
 * CharacterHeadRotation go to an AledAnimatorParams driver, and Start sets Weight to 1 so the look
 * applies fully.
 */
using UnityEngine;

public class AJHeadRotation : CharacterHeadRotation
{
	public Animator _animator;

	public IAledAnimatorParams TheAnimatorDriver { get; set; }

	void Start()
	{
		Weight = 1f;

		TheAnimatorDriver = new AledAnimatorParams();
		TheAnimatorDriver.TheAnimator = _animator;
	}

	protected override float HeadTilt
	{
		get { return TheAnimatorDriver.HeadTilt; }
		set { TheAnimatorDriver.HeadTilt = value; }
	}

	protected override float HeadAngle
	{
		get { return TheAnimatorDriver.HeadAngle; }
		set { TheAnimatorDriver.HeadAngle = value; }
	}
}
