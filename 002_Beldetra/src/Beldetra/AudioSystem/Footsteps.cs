/*
 * Plays footstep sounds for a left and a right foot, varying pitch and volume randomly around
 * average values. Footstep(type) plays the left foot for 0 and the right foot for any other value,
 * then calls OnFootstep. A repeat of the same type is ignored until a different type arrives, or
 * until Update has counted more than one second since the last played step. Subclasses can
 * override the averages and the OnFootstep hook.
 */
using Beldetra.Common;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Beldetra.AudioSystem
{
	public class Footsteps : View
	{
		[Range(0.8f, 1.2f)]
		public float AveragePitch;
		[Range(0f, 1f)]
		public float PitchDeviation;
		[Range(0f, 1f)]
		public float AverageVolume;
		[Range(0f, 1f)]
		public float VolumeDeviation;

		FootstepRaycaster LeftFoot;
		FootstepRaycaster RightFoot;

		const float MaxResetTime = 1f;
		float _resetTime;

		[PostConstruct]
		public void OnConstruct()
		{
			// Searches this object and its children, inactive ones included; if two raycasters
			// share a side the later one wins, and a side with none stays null.
			var feet = this.FindAll<FootstepRaycaster>();
			foreach (var foot in feet)
			{
				if (foot.Foot == FootType.Left)
				{
					LeftFoot = foot;
				}
				else if (foot.Foot == FootType.Right)
				{
					RightFoot = foot;
				}
			}
		}

		int _lastFootstep = -1;
		protected virtual float GetAveragePitch()
		{
			return AveragePitch;
		}

		protected virtual float GetAverageVolume()
		{
			return AverageVolume;
		}

		public void Footstep(int type)
		{
			// Example: calls 0, 0, 1 play left, skip, then play right.
			if (_lastFootstep < 0 || _lastFootstep != type)
			{
				if (type == 0)
				{

					LeftFoot.RandomizePitch(GetAveragePitch(), PitchDeviation);
					LeftFoot.RandomizeVolume(GetAverageVolume(), VolumeDeviation);
					LeftFoot.PlayFootstep();
				}
				else
				{
					RightFoot.RandomizePitch(GetAveragePitch(), PitchDeviation);
					RightFoot.RandomizeVolume(GetAverageVolume(), VolumeDeviation);
					RightFoot.PlayFootstep();
				}

				OnFootstep();

				// Restarts the one-second window that Update uses to forget the last foot.
				_resetTime = 0;
			}

			_lastFootstep = type;
		}

		void Update()
		{
			_resetTime += Time.deltaTime;

			if (_resetTime > MaxResetTime)
			{
				// After a pause, the next step plays even if it repeats the previous foot.
				_lastFootstep = -1;
				_resetTime = 0;
			}
		}

		protected virtual void OnFootstep()
		{
		}

		public void Footstep()
		{
			// Always counts as a left-foot step.
			Footstep(0);
		}
	}
}
