/*
 * Serializable per-wheel settings: a WheelCollider, its display transform, and steer, drive,
 * handbrake and brake flags.
 */
using UnityEngine;

namespace Beldetra.Rover
{
    [System.Serializable]
    public class Wheel
    {
        public WheelCollider wheelCollider;
        public Transform wheelTransform;
        public bool steer;
        public bool drive;
        public bool handbrake;
        public bool brake = true;
    }
}
