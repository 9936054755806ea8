/*
 * Jitters this transform's local position each frame by a random offset scaled by an accumulated
 * shake amount, and snaps it back to the starting spot once the amount is zero. Shake arrives
 * through the injected signal or through direct calls. Each timed request adds its amount at once
 * and a coroutine subtracts the same amount after the delay, so overlapping requests stack and
 * unwind on their own. Frames are skipped while paused.
 */
using System.Collections;
using Calratec.Scripts;
using UnityEngine;

namespace Assets.Beldetra.IoC.Cinema.Common
{
	public class CameraShake : PauseableView
	{
		[Inject]
		public AddCameraShake shakeSignal { get; set; }
		
		private Vector3 initalPosition;
		private SignalHandler theSignalHandler;
		public Vector3 ShakeStrength;
		/// <summary>
		/// Caps drift on each axis at five times shakeAmount times that axis of ShakeStrength,
		/// measured from the start position.
		/// </summary>
		private const float MAX_DIST_MULI = 5f;
		protected float shakeAmount;

		protected override void OnStart()
		{
			// Local position is captured here, since Update clamps localPosition against it
			// and restores it when no shake is left.
			initalPosition = transform.localPosition;
		}

		[PostConstruct]
		public void OnConstruct()
		{
			theSignalHandler = new SignalHandler();
			theSignalHandler.AddActionToSignal<CameraShakeValue>(AddShake, shakeSignal);
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			// The handler is null when OnConstruct never ran; otherwise this drops the AddShake
			// hookup.
			if (theSignalHandler != null) theSignalHandler.RemoveAll();
		}

		private void AddShake(CameraShakeValue value)
		{
			AddCameraShake(value.strength, value.time);
		}
		
		private void Update()
		{
			if (paused) return;
			
			if (shakeAmount > 0)
			{
				// Each axis draws its own random value, scaled by that axis of ShakeStrength, so
				// an axis set to zero never moves.
				var x = GetShakeStrength() * ShakeStrength.x;
				var y = GetShakeStrength() * ShakeStrength.y;
				var z = GetShakeStrength() * ShakeStrength.z;

				Vector3 shakePos = new Vector3(x, y, z);
				transform.localPosition += shakePos;
				// Offsets add up from frame to frame. For example, with shakeAmount 0.2 and
				// ShakeStrength.x 1, x moves by up to ±0.2 each frame but stays within start ±1.0.
				transform.localPosition = new Vector3(
					Mathf.Clamp(transform.localPosition.x, initalPosition.x - MAX_DIST_MULI * shakeAmount * ShakeStrength.x, initalPosition.x + MAX_DIST_MULI * shakeAmount * ShakeStrength.x),
					Mathf.Clamp(transform.localPosition.y, initalPosition.y - MAX_DIST_MULI * shakeAmount * ShakeStrength.y, initalPosition.y + MAX_DIST_MULI * shakeAmount * ShakeStrength.y),
					Mathf.Clamp(transform.localPosition.z, initalPosition.z - MAX_DIST_MULI * shakeAmount * ShakeStrength.z, initalPosition.z + MAX_DIST_MULI * shakeAmount * ShakeStrength.z));
			}
			else
			{
				transform.localPosition = initalPosition;
			}

			OnUpdate();
		}

		protected virtual void OnUpdate()
		{
			
		}

		protected virtual float GetShakeStrength()
		{
			return Random.Range(-shakeAmount, shakeAmount);
		}

		public virtual void AddCameraShake(float amount)
		{
			shakeAmount += amount;
			// A negative amount lowers the shake, and the total is floored at zero.
			if (shakeAmount < 0)
			{
				shakeAmount = 0;
			}
		}

		public void ReduceCameraShake(float amount)
		{
			shakeAmount -= amount;
			if (shakeAmount < 0)
			{
				shakeAmount = 0;
			}
		}

		public void AddCameraShake(float amount, float time)
		{
			AddCameraShake(amount);
			StartCoroutine(ReduceCameraShakeAfterTime(amount, time));
		}

		private IEnumerator ReduceCameraShakeAfterTime(float amount, float time)
		{
			yield return new WaitForSeconds(time);
			ReduceCameraShake(amount);
		}
	}
}
