/*
 * Base for polled game inputs. A subclass's Update reads a value and fires callbacks, while this
 * class supplies the shared name, Name-based identity and a repeat timer that limits held-input
 * callbacks to one per MaxTime seconds.
 */
using System;
using UnityEngine;

namespace Beldetra.Common
{
    public abstract class InputAbstract
	{
		public string Name;
		public float MaxTime;
		private float _tickCountdown;

		public abstract void Update();
		public abstract void Merge(InputAbstract inputToBeMerged);

		public InputAbstract(Inputs name)
		{
			Name = name.ToString();
			MaxTime = 0.0f;
		}

		public InputAbstract(Inputs xName, Inputs yName)
		{
			// Two-axis inputs join both names; MOVE_X_AXIS with MOVE_Y_AXIS gives the Name
			// MOVE_X_AXISMOVE_Y_AXIS, which Equals and GetHashCode use.
			Name = xName.ToString() + yName.ToString();
			MaxTime = 0.0f;
		}

		public InputAbstract(Inputs name, float delayTime)
		{
			Name = name.ToString();
			MaxTime = delayTime;
			_tickCountdown = 0.0f;
		}

		public InputAbstract(Inputs xName, Inputs yName, float delayTime)
		{
			Name = xName.ToString() + yName.ToString();
			MaxTime = delayTime;
			_tickCountdown = 0.0f;
		}

		protected bool Equals(InputAbstract other)
		{
			return string.Equals(Name, other.Name);
		}

		public override int GetHashCode()
		{
			return Name != null ? Name.GetHashCode() : 0;
		}

		protected void Release()
		{
			_tickCountdown = 0;
		}

		/// <summary>
		/// Counts down by frame time and returns true once the countdown is no longer positive,
		/// then rearms at MaxTime. With MaxTime 0.5 and 0.1-second frames, it fires on the first
		/// call and again about five calls later; with MaxTime 0 it fires on every call.
		/// </summary>
		protected bool isTick()
		{
			_tickCountdown -= UnityEngine.Time.deltaTime;
			if (_tickCountdown > 0)
			{
				return false;
			}
			_tickCountdown = MaxTime;
			return true;
		}

		public override bool Equals(object obj)
		{
			var inp = obj as InputAbstract;
			if (inp == null) return false;
		    return inp.Name.Equals(Name);
		}

        /// <summary>
        /// Unless overridden, these report no key activity and a zero axis.
        /// </summary>
        protected virtual bool GetKeyDown(Inputs beldetraInput)
        {
            return false;
        }

        protected virtual bool GetKeyUp(Inputs beldetraInput)
        {
            return false;
        }

        protected virtual bool GetKey(Inputs beldetraInput)
        {
            return false;
        }

        protected virtual float GetAxis(Inputs beldetraInput)
        {
            return 0f;
        }
    }
}
