/*
 * Each unpaused frame, places the camera at positionTarget and aims it at lookAtTarget, with the
 * roll removed.
 */
using Assets.Beldetra.IoC.Cinema._View;
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim.Cinema
{
    public class CockpitSimCameraView : CameraView
    {
        public Transform lookAtTarget;
        public Transform positionTarget;

        private void Update()
        {
            if (paused)
                return;

            transform.LookAt(lookAtTarget.position);
            // LookAt can leave some roll; this keeps the pitch and yaw but sets the z angle to 0
            // so the horizon stays level.
            transform.localRotation = Quaternion.Euler(new Vector3(transform.localRotation.eulerAngles.x, transform.localRotation.eulerAngles.y, 0));
            transform.position = positionTarget.position;
        }
    }
}
