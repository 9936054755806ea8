/*
 * Throttle lever that sets the ship's speed, shown as the star background's vertical scroll rate.
 * The lever's x angle between min and max sets a thrust. Each physics step subtracts a drag
 * proportional to the squared scroll rate and adds the result to the rate, so the rate settles
 * where thrust equals drag. While held, the lever rotates with joypad input. The rate drives the
 * camera's g-force and speed values and the engine pitch.
 */
using UnityEngine;
using Beldetra.AudioSystem;

namespace Beldetra.CockpitSimulator
{
	public class Throttle : ConsoleInputAbstract {

		const float dragCoefficient = 0.3f;

		public Transform pivot;
		public ParalexBackground stars;
		public float minStarScrollSpeed;
		public float maxStarScrollSpeed;
		public Transform ReleasePosition;
		public AudioSource engineAudio;

		public float min;
		public float max;

		private float handSpeed {
			get {
				return CockpitSimulatorManager.WarningValue;
			}
		}

		float thrust;

		float minForce{
			get{
				// Forces are chosen so that the settling speed is sqrt(force/0.3): minForce
				// settles at minStarScrollSpeed and maxForce at maxStarScrollSpeed. With speeds
				// 0.1 and 1, the forces are 0.003 and 0.3.
				return Mathf.Pow (minStarScrollSpeed, 2) * dragCoefficient;
			}
		}

		float maxForce{
			get{
				return Mathf.Pow (maxStarScrollSpeed, 2) * dragCoefficient;
			}
		}

		float dragForce;
		float overallForce;

		public float acceleration;

		const float WARNING_THRESHOLD = 0.00015f;
		float _rateOfAccelerationChange;
		bool paused = false;

		private float lastStarScrollSpeed;

		protected override void OnStart() {
			base.OnStart ();
			float dirX = GetAngleBetweenPositiveAndNegative180 (transform.rotation.eulerAngles.x);
			thrust = minForce + GetNormalizedAngle (dirX) * (maxForce - minForce);
			acceleration = 0;

			// Starts at the settling speed for the lever's current angle, so there is no initial
			// acceleration.
			stars.uvAnimationRate.y = Mathf.Sqrt (thrust / dragCoefficient);
		}

		void FixedUpdate () {
			if (paused) {
				return;
			}
			float dirX = GetAngleBetweenPositiveAndNegative180 (transform.rotation.eulerAngles.x);
			// With the example bounds above, the lever at halfway gives thrust 0.1515, which
			// settles at sqrt(0.505), about 0.71.
			thrust = minForce + GetNormalizedAngle (dirX) * (maxForce - minForce);

			dragForce = Mathf.Pow (stars.uvAnimationRate.y, 2) * dragCoefficient;
			overallForce = thrust - dragForce;
			_rateOfAccelerationChange = acceleration;
			// Inside FixedUpdate, Time.deltaTime is the fixed timestep.
			acceleration = overallForce * Time.deltaTime;

			_rateOfAccelerationChange -= acceleration;
			// Warns when acceleration changes by more than 0.00015 between consecutive physics
			// steps.
			if (Mathf.Abs (_rateOfAccelerationChange) > WARNING_THRESHOLD) {
				CockpitSimulatorManager.TooFastWarning ();
			}
			stars.uvAnimationRate.y += acceleration;


			CSCameraManager.GForce = acceleration;
			CSCameraManager.ShipSpeed = GetNormalizedSpeed (stars.uvAnimationRate.y);

			// Pitch is 0.8 at rest and rises by 2 per unit of scroll rate.
			engineAudio.pitch = 0.8f + stars.uvAnimationRate.y * 2;
		}

		public override void OnInteract (HandMovement Hand)
		{
			base.OnInteract (Hand);
			CSCameraManager.ThrottleHeld = true;
			Unhighlight ();
			if (pivot != null) {
				Hand.GrabThrottle(pivot, this);
			}
		}

		public override void Move (Vector2 joypad)
		{
			float x;
			Quaternion currentRotation = transform.rotation;
			Vector3 euler = currentRotation.eulerAngles;
			x = GetAngleBetweenPositiveAndNegative180 (euler.x);
			var minConvertion = GetAngleBetweenPositiveAndNegative180 (min);
			var maxConvertion = GetAngleBetweenPositiveAndNegative180 (max);
			// Rotates by joypad.y times WarningValue degrees, clamped to the limits: at x 10, max
			// 20, input 1 and WarningValue 15, the step is cut to 10.
			if (joypad.y < 0 && x > minConvertion) {
				if (x + joypad.y * handSpeed < minConvertion) {
					transform.Rotate (minConvertion - x, 0, 0);
				} else {
					transform.Rotate (joypad.y * handSpeed, 0, 0);
				}
			} else if (joypad.y > 0 && x < maxConvertion) {
				if (x + joypad.y * handSpeed > maxConvertion) {
					transform.Rotate (maxConvertion - x, 0, 0);
				} else {
					transform.Rotate (joypad.y * handSpeed, 0, 0);
				}
			}	
		}

		public override void OnStopInteract (HandMovement Hand)
		{
			CSCameraManager.ThrottleHeld = false;
			Hand.ReleaseThrottle(this);
		}

		/// <summary>
		/// Maps Euler angles from 0 to 360 into -180 to 180, so 350 becomes -10 and limits below
		/// zero compare correctly.
		/// </summary>
		private float GetAngleBetweenPositiveAndNegative180(float rotation) {
			var r = rotation;
			if (r > 180) {
				r -= 360;
			}
			return r;
		}

		/// <summary>
		/// Fraction of the way from min to max; values below min clamp to 0, and values above max
		/// are not clamped. With min -30 and max 30, an angle of 0 gives 0.5.
		/// </summary>
		private float GetNormalizedAngle(float rotation) {
			float minConvertion = GetAngleBetweenPositiveAndNegative180 (min);
			float maxConvertion = GetAngleBetweenPositiveAndNegative180 (max);
			float angleDifference = maxConvertion - minConvertion;
			float convertedNormalized = (rotation - minConvertion) / angleDifference;
			if (convertedNormalized < 0) {
				convertedNormalized = 0;
			}
			return convertedNormalized;
		}

		private float GetNormalizedSpeed(float speed) {
			float rangeDifference = maxStarScrollSpeed - minStarScrollSpeed;
			float convertedNormalized = (speed - minStarScrollSpeed) / rangeDifference;
			return convertedNormalized;
		}

		void OnPause() {
			paused = true;
			// Zeroing the rate stops the scroll. FixedUpdate is skipped while paused, so the saved
			// rate comes back unchanged on resume.
			lastStarScrollSpeed = stars.uvAnimationRate.y;
			stars.uvAnimationRate.y = 0;
		}

		void OnResume() {
			paused = false;
			stars.uvAnimationRate.y = lastStarScrollSpeed;
		}
	}
}
