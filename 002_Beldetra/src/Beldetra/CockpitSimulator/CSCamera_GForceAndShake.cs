/*
 * Moves the camera's local position for g-force and shake. Each frame it eases from
 * LerpStartPosition toward LerpDestinationPosition over maxTime seconds, with the destination at z
 * = GForce * -10. While shakeAmount is positive, it first adds a random offset scaled by
 * shakeAmount, shipSpeed and ShakeStrength, then restarts the ease from there, so the camera keeps
 * springing back toward its g-force offset. Shake is a running total that callers raise and lower,
 * optionally undone after a delay. It drives the shake sound volume and starts a shudder above 3.
 */
using UnityEngine;
using System.Collections;
using Beldetra.AudioSystem;

namespace Beldetra.CockpitSimulator
{
    public class CSCamera_GForceAndShake : CockpitSimulatorMono {

#pragma warning disable 0649
        public AudioSource shakeingAudio;
        public AudioSource shudder;
#pragma warning restore 0649

        private float maxTime = 0.2f;

        float _gForce;
        public float GForce
        {
            get { return _gForce; }
            set
            {
                RecalculateLerp();
                _gForce = value;
            }
        }

        float shipSpeed;

        public float ShipSpeed
        {
            set { shipSpeed = value; }
        }
        
        Vector3 LerpStartPosition;
        Vector3 LerpDestinationPosition;
        float currentTime = 0;

        public Vector3 ShakeStrength;

        float shakeAmount = 0;

        bool paused = false;
        
        void RecalculateLerp()
        {
            currentTime = 0f;
            // Restarts the ease from wherever the camera is now.
            LerpStartPosition = transform.localPosition;
            LerpDestinationPosition = Vector3.zero;
            // The destination lies on the local z axis only: GForce 0.5 puts it at z = -5.
            LerpDestinationPosition.z = _gForce * -10;
        }


        protected override void OnStart()
        {
            base.OnStart();

            // Uses local positions here, matching the localPosition used everywhere else.
            LerpStartPosition = transform.localPosition;
            LerpDestinationPosition = transform.localPosition;
        }

        void Update()
        {

            if (paused)
            {
                return;
            }

            
            float strength = 0;

            if (shakeAmount > 0)
            {
                var shakeX = Random.Range(-shakeAmount, shakeAmount) * shipSpeed * ShakeStrength.x;
                var shakeY = Random.Range(-shakeAmount, shakeAmount) * shipSpeed * ShakeStrength.y;
                var shakeZ = Random.Range(-shakeAmount, shakeAmount) * shipSpeed * ShakeStrength.z;


                var shakeEffect = new Vector3(shakeX, shakeY, shakeZ);
                // Dividing by the ShakeStrength magnitude keeps strength at most shakeAmount *
                // shipSpeed, independent of the per-axis weights.
                strength = shakeEffect.magnitude * (1f/ ShakeStrength.magnitude);
                transform.localPosition += shakeEffect;

                RecalculateLerp();

            }

            // Volume is clamped between 0.1 and the effect volume; with no shake, strength is 0
            // and the volume sits at the 0.1 floor.
            shakeingAudio.volume = Mathf.Clamp(strength * (AudioManager.Instance.soundEffectVolume), 0.1f, AudioManager.Instance.soundEffectVolume);

            currentTime += Time.deltaTime;
            // With the default maxTime of 0.2, the camera is halfway to its destination after 0.1
            // s.
            float t = currentTime / maxTime;

            if (t < 1)
            {
                transform.localPosition = Vector3.Lerp(LerpStartPosition, LerpDestinationPosition, t);
            }
            else
            {
                transform.localPosition = LerpDestinationPosition;
            }
        }


        public void AddCameraShake(float amount)
        {

            shakeAmount += amount;

            // Clamped at zero, so removing shake can lower the total but never turn it negative.
            if (shakeAmount < 0)
                shakeAmount = 0;

            // The shudder starts when the total passes 3 and it is not already playing; it is not
            // stopped when shake falls again.
            if (shakeAmount > 3 && !shudder.isPlaying)
            {
                shudder.volume = AudioManager.Instance.soundEffectVolume;
                shudder.Play();                
            }
            
        }


        public void ReduceCameraShake(float amount)
        {

            shakeAmount -= amount;

            if (shakeAmount < 0)
                shakeAmount = 0;

        }

        /// <summary>
        /// Adds the amount now and schedules the same amount to be removed after time seconds, so
        /// overlapping calls stack. JettisonFuelPods' four calls add 6 at once and then fall away
        /// step by step.
        /// </summary>
        public void AddCameraShake(float amount, float time)
        {
            AddCameraShake(amount);
            StartCoroutine(ReduceCameraShakeAfterTime(amount, time));
        }



        IEnumerator ReduceCameraShakeAfterTime(float amount, float time)
        {
            // WaitForSeconds counts scaled game time; the paused flag does not hold this wait.
            yield return new WaitForSeconds(time);
            ReduceCameraShake(amount);
        }

        void OnPause()
        {
            paused = true;
        }

        void OnResume()
        {
            paused = false;
        }

    }

}
