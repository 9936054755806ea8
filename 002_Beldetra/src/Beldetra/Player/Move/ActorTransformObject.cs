/*
 * Holds an actor's transform along with its current speed, angle and speed multiplier as public
 * fields that the movement classes read and write. The constructor starts the actor stopped with
 * the default multiplier of 1. Angle setting and distance checks go through
 * TransformExtensions_ReplacingTransformObject.
 */
using UnityEngine;
using Calratec.ValueObjects;
using Beldetra.Common;

namespace Beldetra.Player.Move {

	public class ActorTransformObject {

        public const float SPEED_MULTIPLIER_DEFAULT = 1f;

        public const float MAX_MOVE_BACKWARD_DISTANCE = .8f;
        public const float MIN_REMAINING_DISTANCE = .3f;
        public const float MAX_SPRINT_SPEED = 2f;
        

		public Transform TheTransform;
		public float SpeedMultiplier;
		public Angle TheAngle;
		public Speed TheSpeed;
		
		public ActorTransformObject(Transform theTransform) {
			TheTransform = theTransform;
			StopPlayerMovement();
		}
		
		/// <summary>
		/// Inclusive: a planar distance of exactly 0.3 counts as within range.
		/// </summary>
		public bool IsWithinMinRemainingDistance(Transform destination) {
			return isWithinLimit (destination, MIN_REMAINING_DISTANCE);
		}
		
		public void SetAngleFromDestination(Transform destination) {
			TheAngle = TransformExtensions_ReplacingTransformObject.GetAngleRelativeTo (TheTransform, destination);
		}
		
		public void SetAngleToRotationalFromDestination(Transform destination) {
			TheAngle = TransformExtensions_ReplacingTransformObject.GetRotationalAngleRelativeTo (TheTransform, destination);
		}

		public void SetSpeedMultiplerToDefault() {
			SpeedMultiplier = SPEED_MULTIPLIER_DEFAULT;
		} 


		/// <summary>
		/// Sprint sets the multiplier to 2. The joypad handler uses the multiplier as its top
		/// speed, and the animator setter uses it to scale the turn limit.
		/// </summary>
		public void SetSpeedMultiplerToSprint() {
			SpeedMultiplier = MAX_SPRINT_SPEED;
		} 

		public void SetToUsingPlaner(Transform destination) {

			TransformExtensions_ReplacingTransformObject.SetFullPlanerTo (TheTransform, destination);
		}
		
		/// <summary>
		/// Resets the multiplier too, so a sprinting actor returns to the default.
		/// </summary>
		public void StopPlayerMovement() {
            TheSpeed = new Speed(0f);
            TheAngle = new Angle(0f);
			SetSpeedMultiplerToDefault ();
		}
		
		protected bool isWithinLimit(Transform destination, float limit) {
			return TransformExtensions_ReplacingTransformObject.GetPlanerDistanceTo (TheTransform, destination) <= limit;
		}

	}


		
}
