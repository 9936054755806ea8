/*
 * Mediator for a cinema camera that reacts to every SetActiveCamera signal. Each instance receives
 * the signal. The camera it names takes the target's position, follow mode, default field of view
 * and optional fixed look-at; every other camera is disabled and stops following. When a cut
 * switches a camera on and the model asks for a lerp, the new camera starts from the previous
 * camera's pose.
 */
using UnityEngine;
using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.Cinema.Model;
using strange.extensions.signal.impl;
using strange.extensions.mediation.impl;
using Beldetra.Assets.IoC.Cinema._View;

namespace Assets.Beldetra.IoC.Cinema._View
{
    public class CinemaCameraMediator : CameraMediator
    {
        [Inject]
        public CinemaCameraView view { get; set; }
        [Inject]
        public SetLookAtTransform setLookAt { get; set; }

        public override void OnRegister()
        {
            base.OnRegister();
        }

        protected override void SetCameraTarget(CinemaTarget target)
        {
            // The view counts as the chosen camera when the two cameras' hash codes are equal.
            if (view.camera.GetHashCode() == target.targetCamera.GetHashCode())
            {
                view.Target = target.position;
                view.FollowPlayer = target.followPlayer;
                // Setting the FOV target also records the current FOV as the start value, so the
                // FOV eases back to its default.
                view.FieldOfViewTarget = view.DefaultFeildOfView;
                if(target.followPlayer)
                {
                    // Reset points the look-at target back at the player transform saved in its
                    // OnStart.
                    view.SetLookAtToPlayer();
                }

                // A FixedCameraLookAt on the destination redirects the look-at point. It is
                // applied after the follow reset, so the fixed point wins.
                FixedCameraLookAt look = target.position.GetComponent<FixedCameraLookAt>();
                if (look != null)
                {
                    SetLookAt(look.lookAt);
                }

                // TurnOn runs only for a camera that was inactive. An already active camera keeps
                // its current transition, with the new Target restarting it.
                if (!view.IsActive())
                {
                    view.TurnOn();
                    if (target.isCut && CinemaModel.DoLerpNextCut)
                    {
                        LerpCamera(CinemaModel.LerpFromCamera);
                    }
                }
            }
            else
            {
                view.Disable();
                view.FollowPlayer = false;
            }
        }

        /// <summary>
        /// Copies the previous camera's position, rotation and FOV, and snaps the look-at point 5
        /// units along its forward. The new camera then opens on the same framing before it eases
        /// toward its own target.
        /// </summary>
        protected void LerpCamera(Camera previous)
        {
            view.transform.position = previous.transform.position;
            view.transform.rotation = previous.transform.rotation;
            if (view.lookAtTransform != null)
                view.lookAtTransform.SnapToTarget(previous.transform.position + previous.transform.forward * 5);
            view.FieldOfView = previous.fieldOfView;
            view.FieldOfViewTarget = view.DefaultFeildOfView;
            // Reassigning Target reruns CalculateLerp, so the transition starts from the copied
            // position. The camera is already enabled, so the setter does not jump to the
            // destination.
            view.Target = view.Target;
        }

        void SetLookAt(Transform lookAt)
        {
            view.SetLookAtTransform(lookAt);
        }
    }
}
