/*
 * Packs the actor's current speed and angle into an ActorMovementParams for the animator.
 * theTransformObject must be set before GetAnimatorMovementParams runs. The turn-limit members
 * scale a base angle by the speed multiplier. Both base constants are 125, so switching between
 * idle and moving leaves the limit unchanged.
 */
using UnityEngine;
using Calratec.ValueObjects;

namespace Beldetra.Player.Move { 
	public class ActorMovementParams {
		public float Speed { get; set; }

		public float RotateAngle { get; set; }

        public bool Walking;

		public ActorMovementParams() {
		}
	}

	public class ActorMoveAnimatorParamSetter {

		public const float IDLE_PREFORM_TURN_ANGLE_BASE = 125f;
		public const float MOVING_PREFORM_TURN_ANGLE_BASE = 125f;

        public readonly Speed  _minSpeedBeforeMovementCanOccur = new Speed(0.0001f);

		// Max Angle that player can move in ...
		public float _maxPreformTurnAngle = MOVING_PREFORM_TURN_ANGLE_BASE;

		public ActorTransformObject theTransformObject { get; set; }

		public ActorMoveAnimatorParamSetter() {
		
		}

		public void SetMaxTurnAngleToIdle() {
			_maxPreformTurnAngle = IDLE_PREFORM_TURN_ANGLE_BASE;
		}

		public void SetMaxTurnAngleToMoving() {
			_maxPreformTurnAngle = MOVING_PREFORM_TURN_ANGLE_BASE;
		}

		public ActorMovementParams GetAnimatorMovementParams() {
			// Walking is true once speed exceeds 0.0001. RotateAngle is the actor's angle in
			// degrees.
			ActorMovementParams theMovementParams = new ActorMovementParams() {
			    Walking =  theTransformObject.TheSpeed > _minSpeedBeforeMovementCanOccur,
                Speed = theTransformObject.TheSpeed.Value,
                RotateAngle =  theTransformObject.TheAngle.degrees
            };
			return theMovementParams;
		}



		/// <summary>
		/// Example: base 125 with the sprint multiplier 2 gives a limit of 250 degrees.
		/// </summary>
		private float GetPreformTurnAngleLimit() {
			return _maxPreformTurnAngle  * theTransformObject.SpeedMultiplier;
		}
		
		private bool isRotateAngleBiggerThanTurnLimit() {
			return Mathf.Abs(theTransformObject.TheAngle.degrees) > GetPreformTurnAngleLimit();
		}
		

	}	

}
