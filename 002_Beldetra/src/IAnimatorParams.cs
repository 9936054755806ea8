/*
 * Declares head angle and tilt floats, with the animator typed as IUnityAnimator rather than
 * Animator.
 */
using UnityEngine;

using UnityWrappers;

public interface IAnimatorParams
{
	IUnityAnimator TheAnimator { get; set; }
	float HeadAngle { get; set; }
	float HeadTilt { get; set; }
}
