/*
 * Each frame, moves this object to a point between the two hands, so something can follow the
 * action. The point depends on which hands are moving and on whether the left hand holds the
 * throttle, in which case ThrottleLookPos stands in for the left hand. The point is set once in
 * Awake and then again every Update.
 */
using Assets.Beldetra.IoC.CockpitSim._View;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Assets.Beldetra.IoC.Cinema
{
    public class HandMidPoint : View
    {
        public HandView LeftHand;
        public HandView RightHand;

        public Transform ThrottleLookPos;

        void Awake()
        {
            UpdatePosition();
        }

        void Update()
        {
            UpdatePosition();
        }

        private void UpdatePosition()
        {
            // While the right hand moves, dif picks its partner point. If the left hand neither
            // holds the throttle nor moves, dif stays zero, so the result is the right hand
            // itself.
            if (RightHand.isMoving())
            {
                Vector3 dif = Vector3.zero;
                if (LeftHand.holdingThrottle())
                {
                    dif = RightHand.transform.position - ThrottleLookPos.position;
                }
                else if (LeftHand.isMoving())
                {
                    dif = RightHand.transform.position - LeftHand.transform.position;
                }
                // Subtracting half the difference gives the midpoint. For example, right at x=4
                // and partner at x=0 gives 4 - 4/2 = 2.
                transform.position = RightHand.transform.position - dif / 2;
            }
            else if (LeftHand.holdingThrottle())
            {
                transform.position = ThrottleLookPos.position;
            }
            else if (LeftHand.isMoving())
            {
                transform.position = LeftHand.transform.position;
            }
            else
            {
                // With neither hand moving nor holding the throttle, this falls back to the plain
                // midpoint of the two hands.
                transform.position = RightHand.transform.position - (RightHand.transform.position - LeftHand.transform.position) / 2;
            }
        }
    }
}
