/*
 * Forwards parameter reads and writes, root-motion control and pausing to a Unity Animator.
 * TheAnimator must be assigned before any other member is used.
 */
using UnityEngine;

namespace Beldetra.Common
{
	public class AnimatorDriver : IAnimatorDriver
	{
		public Animator TheAnimator
		{
			get;
			set;
		}

		public bool ApplyRootMotion
		{
			get {return TheAnimator.applyRootMotion;} 
			set {TheAnimator.applyRootMotion = value;}
		}

		public bool GetBool(string name)
		{
			return TheAnimator.GetBool(name);
		}

		public float GetFloat(string name)
		{
			return TheAnimator.GetFloat(name);
		}

		public int GetInt(string name)
		{
			return TheAnimator.GetInteger(name);
		}

		public void ResetTrigger(string trigger)
		{
			TheAnimator.ResetTrigger(trigger);
		}

		public void SetBool(string name, bool value)
		{
			TheAnimator.SetBool(name, value);
		}

		public void SetFloat(string name, float value)
		{
			TheAnimator.SetFloat(name, value);
		}

		public void SetInt(string name, int value)
		{
			TheAnimator.SetInteger(name, value);
		}

		public void SetTrigger(string trigger)
		{
			TheAnimator.SetTrigger(trigger);
		}

		public void Pause()
		{
			// Freezes playback without changing the animator's state.
			TheAnimator.speed = 0f;
		}

		public void Resume()
		{
			// Always restores normal speed, discarding any speed set before Pause.
			TheAnimator.speed = 1f;
		}
	}
}
