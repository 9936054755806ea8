/*
 * Eases this object toward a target transform that the mediator can swap at runtime. On start it
 * records a box of ±MaxMovement around its starting position and clamps the target's position into
 * that box before easing. The one exception is when the target is the aled transform, which is
 * followed without bounds.
 */
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.CockpitSim;
using Calratec.Scripts;
using strange.extensions.context.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim.Cinema
{
    public class CameraTarget : BGView
    {
        [Range(0.1f, 2.0f)]
        public float speed;
        public Transform target;
        public Transform aled;

        public Vector3 MaxMovement;

        private Vector3 MaxPosition;
        private Vector3 MinPosition;
        private Vector3 velocity = Vector3.zero;

        protected override void OnStart()
        {
            base.OnStart();

            // The box is centred on the position at start, so MaxMovement is an offset, not a
            // world position.
            MaxPosition = transform.position + MaxMovement;
            MinPosition = transform.position - MaxMovement;
            // The lower z bound is the starting z itself, so the target can pull this object
            // forward in z but never back past where it began.
            MinPosition = new Vector3(MinPosition.x, MinPosition.y, transform.position.z);

            SetTarget(target);
        }

        public void SetTarget(Transform newTarget)
        {
            target = newTarget;
        }

        void Update()
        {
            // Smooth time is 1/speed; the speed range 0.1 to 2 gives 10 down to 0.5 seconds.
            if (target != null)
                transform.position = Vector3.SmoothDamp(transform.position, GetBoundTarget(), ref velocity, 1 / speed);
        }

        /// <summary>
        /// Returns the target position clamped per axis into the box, except that a target whose
        /// hash code matches aled is returned unclamped.
        /// </summary>
        private Vector3 GetBoundTarget()
        {
            //adjust if aled
            if (target.GetHashCode() == aled.GetHashCode())
            {
                return target.position;
            }

            Vector3 toR = target.position;

            // Each axis is clamped on its own. For example, with MaxPosition.x = 3, a target at
            // x=5 becomes x=3 while y and z stay as they are unless they break their own bounds.
            if (toR.x > MaxPosition.x)
            {
                toR = new Vector3(MaxPosition.x, toR.y, toR.z);
            }
            if (toR.y > MaxPosition.y)
            {
                toR = new Vector3(toR.x, MaxPosition.y, toR.z);
            }
            if (toR.z > MaxPosition.z)
            {
                toR = new Vector3(toR.x, toR.y, MaxPosition.z);
            }

            if (toR.x < MinPosition.x)
            {
                toR = new Vector3(MinPosition.x, toR.y, toR.z);
            }
            if (toR.y < MinPosition.y)
            {
                toR = new Vector3(toR.x, MinPosition.y, toR.z);
            }
            if (toR.z < MinPosition.z)
            {
                toR = new Vector3(toR.x, toR.y, MinPosition.z);
            }

            return toR;
        }
    }
}
