/*
 * Copies the player's movement state into animator parameters each time UpdateAnimatorParams runs.
 * Fatigue decays toward zero, and Walking and Speed follow the transform object's speed. Unless
 * ShouldAutoUpdateTurn is off, the rotate angle and turn flag also follow its angle. The turn
 * limit is a field switched between idle and moving bases, and both bases are 125. The
 * speed-scaled limit drives the turn flag, while the public checks compare against the raw limit
 * or a 1-degree tolerance.
 */
using Calratec.ValueObjects;
using Beldetra.Refactored;
using UnityEngine;
using Mathf = UnityEngine.Mathf;

namespace Beldetra.Player.Move
{
	public class PlayerMoveAnimatorParamSetter
	{
		public const float IDLE_PREFORM_TURN_ANGLE_BASE = 125f;

		public const float MOVING_PREFORM_TURN_ANGLE_BASE = 125f;

		private const float FatigueDecayRate = 0.0125f;

		public readonly Speed _minSpeedBeforeMovementCanOccur = new Speed(0.0001f);

		public float _maxPreformTurnAngle = MOVING_PREFORM_TURN_ANGLE_BASE;

		public bool ShouldAutoUpdateTurn = true;

		private float _turnTolerance = 1f;

		public IEnglishAnimatorParams theAnimatorDriver { get; set; }

		public PlayerTransformObject thePlayerTransformObject { get; set; }

		public IPlayerMoveMono thePlayer { get; set; }

		public PlayerSignals ThePlayerSignals { get; set; }

		public void SetMaxTurnAngleToIdle()
		{
			_maxPreformTurnAngle = IDLE_PREFORM_TURN_ANGLE_BASE;
		}

		public void SetMaxTurnAngleToMoving()
		{
			_maxPreformTurnAngle = MOVING_PREFORM_TURN_ANGLE_BASE;
		}

		public void UpdateAnimatorParams()
		{
			float b = FatigueDecayRate;
			// Sitting on the sofa makes decay six times faster: 0.0125 becomes 0.075 per second,
			// so fatigue falls from 1 to 0 in about 13.3 seconds instead of 80.
			if (ThePlayerSignals.GetState() == PlayerState.SofaSitting)
			{
				b *= 6f;
			}
			// Scaling by deltaTime makes the decay per second, and the clamp keeps fatigue within
			// 0 to 1.
			theAnimatorDriver.Fatigue = Mathf.Clamp(theAnimatorDriver.Fatigue - Time.deltaTime * b, 0f, 1f);
			theAnimatorDriver.Walking = thePlayerTransformObject.TheSpeed > _minSpeedBeforeMovementCanOccur;
			theAnimatorDriver.Speed = thePlayerTransformObject.TheSpeed.Value;
			if (ShouldAutoUpdateTurn)
			{
				theAnimatorDriver.RotateAngle = thePlayerTransformObject.TheAngle.degrees;
				// The turn flag needs a player that allows turning. It then needs either a pending
				// auto-position turn or, when stepping is allowed, an angle past the speed-scaled
				// limit.
				theAnimatorDriver.ShouldTurn_ = thePlayer != null && thePlayer.AllowTurn && (thePlayer.theTestPlayer.WaitingForAutoPositionTurn || (thePlayer.AllowStep && isRotateAngleBiggerThanTurnLimitWithSpeedMultiplier()));
			}
		}

		private float GetPreformTurnAngleLimit()
		{
			// For example, a base of 125 with SpeedMultiplier 0.8 gives a 100-degree limit.
			return _maxPreformTurnAngle * thePlayerTransformObject.SpeedMultiplier;
		}

		private bool isRotateAngleBiggerThanTurnLimitWithSpeedMultiplier()
		{
			return Mathf.Abs(thePlayerTransformObject.TheAngle.degrees) > GetPreformTurnAngleLimit();
		}

		public bool isRotateAngleBiggerThanTurnLimit()
		{
			return isAngleBiggerThanTurnLimit(thePlayerTransformObject.TheAngle.degrees);
		}

		public bool isAngleBiggerThanTurnLimit(float angleInDegrees)
		{
			// Unlike the per-frame check, this ignores SpeedMultiplier. Taking the absolute value
			// means both -130 and 130 exceed 125.
			return Mathf.Abs(angleInDegrees) > _maxPreformTurnAngle;
		}

		public bool isRotateAngleBiggerThanTurnTolerance()
		{
			return Mathf.Abs(thePlayerTransformObject.TheAngle.degrees) > _turnTolerance;
		}
	}
}
