/*
 * Each frame places this transform halfway between the right hand and either the left hand or,
 * while the throttle is held, the throttle look-at point. RightHand - diff / 2 equals the average
 * of the two positions.
 */
using UnityEngine;

namespace Beldetra.CockpitSimulator
{
    public class HandMidPoint : CockpitSimulatorMono
    {
        public Transform LeftHand;
        public Transform RightHand;

        public Transform ThrottleLookAt;

        void Update()
        {
            Vector3 diff;
            if (CSCameraManager.ThrottleHeld)
            {
                diff = RightHand.position - ThrottleLookAt.position;
            }
            else
            {
                diff = RightHand.position - LeftHand.position;    
            }
            
            transform.position = RightHand.position - diff / 2;
        }
    }

}
