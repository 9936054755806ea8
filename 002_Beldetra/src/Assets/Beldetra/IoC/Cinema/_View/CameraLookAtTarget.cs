/*
 * A point that trails a target transform, plus a vertical offset, with damped motion, so cameras
 * can aim at it instead of at the raw target. At construction it takes the injected player's
 * transform as its target when one is available and snaps there. OnStart remembers that target for
 * Reset and raises registerWithCamera. Each frame, Update damps both the offset and the position.
 */
using UnityEngine;
using Beldetra.Player.Move;
using strange.extensions.signal.impl;

namespace Assets.Beldetra.IoC.Cinema._View
{
    public class CameraLookAtTarget : strange.extensions.mediation.impl.View
    {
        [Inject]
        public IPlayerMoveMono Player { get; set; }
        internal Signal registerWithCamera = new Signal();

        Transform player;
        public Transform target;

        [Range(1, 5)]
        public float speed;

        Vector3 velocity = Vector3.zero;
        Vector3 offsetVelocity = Vector3.zero;

        float speedMulti = 1; // how fast to go towards the player.

        Vector3 offsetTarget = new Vector3(0, 1, 0);
        Vector3 offset = new Vector3(0, 1, 0);

        /// <summary>
        /// Takes the player's transform only when both the player and its test player are injected;
        /// otherwise the inspector-assigned target stays.
        /// </summary>
        [PostConstruct]
        public void OnConstruct()
        {
            if(Player != null && Player.theTestPlayer != null)
            {
                target = Player.theTestPlayer.GetPlayerTransformObject().TheTransform;
            }
            SnapToTarget();
        }

        public float YOffset
        {
            get { return offsetTarget.y; }
            set
            {
                offsetTarget = new Vector3(0, value, 0);
            }
        }

        public float YOffsetInstant
        {
            set
            {
                offsetTarget = new Vector3(0, value, 0);
                // Copying the goal into the current offset and clearing velocity stops Update from
                // carrying old momentum into the new height.
                offset = offsetTarget;
                transform.position = target.position + offset;
                velocity = Vector3.zero;
            }
        }

        protected override void OnStart()
        {
            // Remembers the starting target so Reset can return to it after SetLookAtTransform has
            // redirected the point elsewhere.
            player = target;
            transform.position = target.position + offsetTarget;
            registerWithCamera.Dispatch();
        }

        public void SnapToTarget()
        {
            offset = offsetTarget;
            transform.position = target.position + offset;
        }

        public void SnapToTarget(Vector3 pos)
        {
            transform.position = pos;
        }

        void Update()
        {
            if (target != null)
            {
                // The smoothing time is speedMulti / speed. With speed limited to 1–5, it runs
                // from 1 s down to 0.2 s; for example, speed 2 gives 0.5 s.
                offset = Vector3.SmoothDamp(offset, offsetTarget, ref offsetVelocity, speedMulti / speed);
                transform.position = Vector3.SmoothDamp(transform.position, target.position + offset, ref velocity, speedMulti / speed);
            }
        }

        /// <summary>
        /// Undoes a look-at redirection by restoring the transform saved in OnStart.
        /// </summary>
        public void Reset()
        {
            target = player;
        }
    }
}
