/*
 * Turns a joypad axis into a heading angle and a target speed for one actor. JoypadInput
 * dispatches the raw axis and measures the heading against the camera's yaw. It takes the stick's
 * magnitude times the speed multiplier as the speed. When asked, it probes three points ahead on
 * the nav mesh and sets the target to zero if all are off it. The speed controller made in the
 * constructor holds that target. The actor's speed moves toward it only when the controller's
 * Update runs.
 */
using UnityEngine;
using Beldetra.Common;
using Calratec.ValueObjects;
using strange.extensions.signal.impl;
using UnityWrappers;
using Calratec.Extensions;

namespace Beldetra.Player.Move
{
	public class ActorJoypadMovementInputHandler {

		public readonly ActorTransformObject TheActorTransformObject;
        /// <summary>
        /// May be null through the one-argument constructor; JoypadInput then sets the
        /// target speed without the nav mesh check.
        /// </summary>
        public readonly NavAgentDriver NavAgent;
	
        public ActorJoypadMovementInputHandler(ActorTransformObject theActorTransformObject)
            : this(theActorTransformObject, null) {

        }

        public ActorSpeedController TheActorSpeedController;

        private readonly PlayerMoveHeading _heading = new PlayerMoveHeading();

        public Signal<Vector2> OnJoypadInputFired = new Signal<Vector2>();

        public ActorJoypadMovementInputHandler(ActorTransformObject theActorTransformObject, NavAgentDriver navAgent) {
			
			TheActorTransformObject = theActorTransformObject;
			NavAgent = navAgent;

			
            TheActorSpeedController = new ActorSpeedController(theActorTransformObject);

		}

        public Quaternion GetCameraRotation(IUnityCamera nowCamera) {

            // Only the camera's yaw is kept, so camera pitch does not tilt the heading.
            Quaternion cameraRotation = new Vector3(0, nowCamera.transform.eulerAngles.y, 0).ToQuaternion();
            
			return cameraRotation;
		}

		public float GetSpeed(Vector2 axis) {

            // The stick's magnitude; for example, (0.6, 0.8) gives 1.
            float speed = Vector2.Distance(Vector2.zero, axis);

			return speed;
		}

		/// <summary>
		/// Writes speed and angle directly without touching the controller's target, so a later
		/// controller Update moves speed back toward the last target.
		/// </summary>
		public void StopMovement() {
            TheActorTransformObject.TheAngle = new Angle(0);
            TheActorTransformObject.TheSpeed = new Speed(0);
		}


        public void JoypadInput(Vector2 axis, IUnityCamera nowCamera = null, bool shouldResolveTargetSpeed = true, bool forceUpdateAngle = true) {

            OnJoypadInputFired.Dispatch(axis);
            // Without a camera, a zero-euler rotation is used, so the heading follows the raw
            // stick axes.
            Quaternion cameraRotation = Vector3.zero.ToQuaternion();
            if (nowCamera != null) {
                cameraRotation = GetCameraRotation(nowCamera);
            }
            
            TheActorTransformObject.TheAngle = GetHeadingAngle(axis, cameraRotation);
            // Clamped to the multiplier. Example: a diagonal axis of magnitude 1.2 with multiplier
            // 2 gives 2.4, clamped to 2.
            float value = Mathf.Clamp(GetSpeed(axis) * TheActorTransformObject.SpeedMultiplier, 0, TheActorTransformObject.SpeedMultiplier);

            Vector3 nextMovementPosition = Vector3.zero;

            if (nowCamera != null) {

                // The probe is the camera-relative stick direction times deltaTime times 3.
                // Without a camera it stays zero, so every probe point is the actor's own
                // position.
                nextMovementPosition = nowCamera.transform.TransformDirection(new Vector3(axis.x, 0, axis.y)) * Time.deltaTime * 3f;
            }

            var p = TheActorTransformObject.TheTransform.position + nextMovementPosition;
            // Probe directions rotated 50° either side about the actor's up axis. Any one of the
            // three points on the mesh keeps the requested speed.
            var p2 = Quaternion.AngleAxis(50, TheActorTransformObject.TheTransform.up) * nextMovementPosition;
            var p3 = Quaternion.AngleAxis(-50, TheActorTransformObject.TheTransform.up) * nextMovementPosition;
            var pos2 = TheActorTransformObject.TheTransform.position + p2;
            var pos3 = TheActorTransformObject.TheTransform.position + p3;

            // When false, the angle is still updated but the target speed keeps its previous
            // value.
            if(shouldResolveTargetSpeed) {

                // A null NavAgent skips the mesh check and always accepts the speed.
                if (NavAgent == null || NavAgent.IsPointOnMesh(p) || 
                    NavAgent.IsPointOnMesh(pos2) || NavAgent.IsPointOnMesh(pos3) 
                   ) {

                    TheActorSpeedController.SetTargetSpeed(new Speed(value));
                }
                else {
                    value = 0f;
                    TheActorSpeedController.SetTargetSpeed(new Speed(value));
                }

            }
        }

        private Angle GetHeadingAngle(Vector2 axis, Quaternion cameraRotation) {
            // The heading is measured from the actor's forward after it passes through GetPlaner.
            return _heading.GetAngle(TheActorTransformObject.TheTransform.forward.GetPlaner(), axis, cameraRotation); 
        }

        public Angle GetHeadingAngle(Vector2 axis) {
            return GetHeadingAngle(axis, Vector3.zero.ToQuaternion());
        } 
    }
}
