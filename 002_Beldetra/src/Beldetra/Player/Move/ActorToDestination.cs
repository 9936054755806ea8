/*
 * Moves an actor's position and rotation toward a destination over times derived from distance and
 * angle. ResetTimeAndCalculateMaxTime must run first: it zeroes both timers, stores the start
 * pose, and sets the rotation time from the angle and the position time from the planar distance.
 * The self-timed getters advance their own timer by deltaTime and return the interpolated value,
 * or the destination once time is up. The overloads that take normalizedTime let the caller drive
 * progress. HasTimeRemaining reports whether either timer is still running.
 */
using UnityEngine;
using Calratec.Extensions;
using Beldetra.Common;

namespace Beldetra.Player.Move
{
    public class ActorToDestination
    {
        public float MaxPositionTime;
        public float MaxRotationTime;
        public Vector3 StoredPosition;
        public Quaternion StoredRotation;
        private readonly Transform _actor;
        private Vector2 _destinationForward;
        private Vector2 _playerForward;
        private float _positionTime;
        private float _rotationTime;

        public ActorToDestination(Transform actor)
        {
            _actor = actor;
        }

        public Vector3 GetCurrentLerpPosition(float deltaTime, Vector3 playerPosition, Vector3 destinationPosition)
        {
            // Progress is read before the timer advances, so the first call returns the start
            // position. When MaxPositionTime is 0, the check below fails at once and the
            // destination is returned.
            var normalizedTime = _positionTime / MaxPositionTime;
            _positionTime += deltaTime;
            if (_positionTime < MaxPositionTime)
            {
				// Passes deltaTime 0 so the overload does not advance _positionTime a second time.
				return GetCurrentLerpPosition(0f, playerPosition, destinationPosition, normalizedTime);
			}

            return destinationPosition;
        }
		
		public Vector3 GetCurrentLerpPosition(float deltaTime, Vector3 playerPosition, Vector3 destinationPosition, float normalizedTime)
        {
			// Near-zero progress captures the current position as the start; later calls reuse
			// StoredPosition.
			if(normalizedTime < 0.001f) {
				StoredPosition = playerPosition;
		    }
		
			if(normalizedTime < 1f)
	        {
				_positionTime += deltaTime;
				var pos = Vector3.Lerp(StoredPosition, destinationPosition, normalizedTime);
				// Keeps the start height. Example: start (0,1,0), destination (4,3,0) and t 0.5
				// give (2,1,0).
				pos = pos.SetY(StoredPosition.y);
				return pos;
			}

            return destinationPosition;
        }

        public Quaternion GetCurrentLerpRotation(float deltaTime, Quaternion theRotation, Quaternion destinationRotation, Vector2 playerForward, Vector2 destinationForward)
        {
            var normalizedTime = _rotationTime / MaxRotationTime;
            _rotationTime += deltaTime;
            if (_rotationTime < MaxRotationTime)
            {
                // Interpolates from the rotation passed in on each call, not from a stored start,
                // and the result keeps only its yaw.
                var rot = Quaternion.Lerp(theRotation, destinationRotation, normalizedTime);

                var eulerAngles = new Vector3(0f, rot.eulerAngles.y, 0f);

                return Quaternion.Euler(eulerAngles);
            }

            return destinationRotation;
        }

		public Quaternion GetCurrentLerpRotation(float deltaTime, Quaternion theRotation, Quaternion destinationRotation, Vector2 playerForward, Vector2 destinationForward, float normalizedTime)
        {
			if(normalizedTime < 0.001f) {
				_playerForward = playerForward;
                _destinationForward = destinationForward;
                StoredRotation = theRotation;
		    }
		
            // The total turn is the angle between the forwards stored at the start. Example: 90°
            // at t 0.5 adds 45° of yaw to StoredRotation. This overload never advances
            // _rotationTime.
            float val = _playerForward.GetAngleTo(_destinationForward).degrees;
            
			if(normalizedTime < 1f)
	        {
                Quaternion rot = new Vector3(0f, Mathf.Lerp(0f, val, normalizedTime), 0f).ToQuaternion();
                return StoredRotation * rot;
			}

            return destinationRotation;
        }
		
        public float GetMaxRotationTime(Transform destination)
        {
            var gotoVector = TransformExtensions_ReplacingTransformObject.GetAngleTo(_actor, destination);

            // Turning runs at 240 degrees per second; for example, a 120° turn gets 0.5 s.
            var maxTime = 1f * Mathf.Abs(gotoVector.degrees / 240);

            return maxTime;
        }

        public void ResetTimeAndCalculateMaxTime(Transform destination)
        {
            _rotationTime = 0f;
            _positionTime = 0f;

			StoredPosition = _actor.position;

			StoredRotation = _actor.rotation;

            SetMaxRotationTime(GetMaxRotationTime(destination));

            // NOTE: this may be pretty nasty -- but it might be okay? making the destination 2 times less than distance
            SetMaxPositionTime(TransformExtensions_ReplacingTransformObject.GetPlanerDistanceTo(_actor, destination) / 2f);
        }

        public void SetMaxPositionTime(float maxPositionTime)
		{
		
            MaxPositionTime = maxPositionTime;
		}

		public bool HasTimeRemaining()
		{
			return _rotationTime < MaxRotationTime || _positionTime < MaxPositionTime;
		}

        public void SetMaxRotationTime(float maxRotationTime)
		{
		
            MaxRotationTime = maxRotationTime;
		}
    }
}
