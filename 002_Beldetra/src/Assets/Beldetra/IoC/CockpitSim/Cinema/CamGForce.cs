/*
 * Pushes the camera back along local z in proportion to a g-force value and eases it there each
 * frame. It also ties the chromatic aberration strength to how far back the camera sits. Setting
 * GForce recomputes the target at once, and Update does the easing.
 */
using Assets.Beldetra.IoC.Cinema._View;
using Calratec.Scripts;
using UnityEngine;
using UnityStandardAssets.ImageEffects;

namespace Assets.Beldetra.IoC.CockpitSim.Cinema
{
    public class CamGForce : BGView
    {
        [Range(0.1f, 1.0f)]
        public float speed;
        public VignetteAndChromaticAberration chromaticAberration;

        private float _gForce;

        private Vector3 target;
        private Vector3 velocity = Vector3.zero;


        public float GForce
        {
            get { return _gForce; }
            set
            {
                _gForce = value;
                Recalculate();
            }
        }


        private void Recalculate()
        {
            target = Vector3.zero;
            // Positive g-force moves the target back. For example, GForce 0.5 gives z = -5.
            target.z = _gForce * -10;
        }

        void Start()
        {

        }

        void Update()
        {
            // Smooth time is 1/speed, so the allowed speed range of 0.1 to 1 means 10 down to 1
            // second to settle.
            transform.localPosition = Vector3.SmoothDamp(transform.localPosition, target, ref velocity, 1 / speed);
            // The effect grows with the current eased depth, not the target. For example, z = -5
            // gives an aberration of 400.
            if (chromaticAberration != null)
                chromaticAberration.chromaticAberration = transform.localPosition.z * -80;
        }
    }
}
