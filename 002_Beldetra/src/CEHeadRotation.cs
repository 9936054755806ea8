/*
 * Routes the yaw and pitch from CharacterHeadRotation into an EnglishAnimatorParams driver built
 * in Start. Unlike the AJ version it leaves Weight alone, so the blend is set from outside.
 */
using UnityEngine;

public class CEHeadRotation : CharacterHeadRotation
{
	public Animator _animator;

	public IEnglishAnimatorParams TheAnimatorDriver { get; set; }

	void Start()
	{
		TheAnimatorDriver = new EnglishAnimatorParams();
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
