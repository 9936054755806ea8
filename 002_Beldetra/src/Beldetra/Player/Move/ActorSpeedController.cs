/*
 * Eases an actor's speed toward a target with Mathf.SmoothDamp, one step per Update call. The cap
 * on the rate of change depends on whether the actor is already above speed 1 and speeding up or
 * slowing down. Near zero with a zero target, speed snaps straight to 0. Each instance takes the
 * next number from a static counter as its id.
 */
using UnityEngine;
using Calratec.ValueObjects;

namespace Beldetra.Player.Move {
    public class ActorSpeedController  {

        public const float SPEED_DECCELERATION = 1.5f;
        public  float CurrentSpeedDecceleration = SPEED_DECCELERATION;

        public const float RAPID_SPEED_DECCELERATION = 10f;
        
        private const float ACC_TIME = 0.12f;
        private const float ZERO_THRESHOLD = 0.05f;
        
        // Should not be handing out the Object class, replace this with another class
        private readonly ActorTransformObject _actorTransformObject;

        private Speed targetSpeed = new Speed(0);

        private float _velocity;

        private static int id = 0;
        private int _id;

        public ActorSpeedController(ActorTransformObject actorTransformObject) {

            _actorTransformObject = actorTransformObject;
            // The static counter is shared by all instances, so ids run 0, 1, 2 in order of
            // creation.
            _id = id;
            id++;
        }

        public void SetTargetSpeed(Speed theSpeed) {
            targetSpeed = new Speed(theSpeed.Value);
        }

        public void SetSpeedToRapidDecc() {

            CurrentSpeedDecceleration = RAPID_SPEED_DECCELERATION;
        }

        public void SetSpeedToNormalDecc() {

            CurrentSpeedDecceleration = SPEED_DECCELERATION;
        }
		

        public void Update() {
            var speed = _actorTransformObject.TheSpeed;
            
            // The default rate cap is 8 per second. Above speed 1, it is 0.6 while speeding up and
            // 2 while slowing down. The stored velocity is clamped to that cap too.
            var maxAcc = 8f;
            
            if(speed.Value < targetSpeed.Value && speed.Value > 1f) {
                maxAcc = 0.6f;
                if(_velocity > maxAcc) {
                    _velocity = maxAcc;
                }
            }
            else if(speed.Value > targetSpeed.Value && speed.Value > 1f) {
                maxAcc = 2f;
                if(_velocity < -maxAcc) {
                    _velocity = -maxAcc;
                }
            }
            
            // Snaps to rest so there is no long SmoothDamp tail. Example: speed 0.04 with target 0
            // becomes exactly 0, and velocity resets.
            if(speed.Value < ZERO_THRESHOLD && targetSpeed.Value.Equals(0f)) {
                speed = new Speed(0f);
                _velocity = 0f;
            }
            else {
                // The smooth time is 0.12 s, and maxAcc bounds how fast the speed value itself may
                // change.
                speed = new Speed(Mathf.SmoothDamp(speed.Value, targetSpeed.Value, ref _velocity, ACC_TIME, maxAcc));
            }
            
            _actorTransformObject.TheSpeed = speed;
        }

    }											
}
