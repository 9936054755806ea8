/*
 * Extends the base camera shake for the cockpit scene. Shake strength scales with JetForce and
 * Panic, and the local position is kept within a box around the start position. Strong shakes play
 * a shudder sound and sometimes, after a two-second wait that ignores paused time, start the
 * KeepItSteady dialogue. JetForce also drives the shaking audio volume each update.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.CockpitSim.Model;
using Calratec.DialogueTrees;
using Calratec.Scripts;
using System.Collections;
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim.Cinema
{
    public class CockpitSimCameraShake : CameraShake
    {
        public DTOwner KeepItSteady;
        public AudioSource shakeingAudio;
        public AudioSource shudder;

        private float jetForce;
        public float JetForce
        {
            get { return jetForce; }
            set
            {
                jetForce = value;
            }
        }

        private float panic;
        public float Panic
        {
            get { return panic; }
            set
            {
                panic = value;
            }
        }

        Vector3 MaxDistance;
        Vector3 MinDistance;

        Timer timer;


        protected override void OnStart()
        {
            base.OnStart();
            // The box is ±10 × ShakeStrength around the local position at start, so every shake
            // offset stays within that range.
            MaxDistance = transform.localPosition + ShakeStrength * 10;
            MinDistance = transform.localPosition - ShakeStrength * 10;
        }

        protected override void OnAwake()
        {
            // Set in OnAwake, so it is in place before OnStart and the first OnUpdate.
            shakeAmount = 1;
        }

        protected override void OnUpdate()
        {
            // For example, JetForce 5 gives a volume of 0.5.
            shakeingAudio.volume = JetForce * 0.1f;

            // These two lines clamp every axis first to the upper bound and then to the lower
            // bound.
            this.transform.localPosition = new Vector3(Mathf.Min(MaxDistance.x, transform.localPosition.x), Mathf.Min(MaxDistance.y, transform.localPosition.y), Mathf.Min(MaxDistance.z, transform.localPosition.z));
            this.transform.localPosition = new Vector3(Mathf.Max(MinDistance.x, transform.localPosition.x), Mathf.Max(MinDistance.y, transform.localPosition.y), Mathf.Max(MinDistance.z, transform.localPosition.z));
        }

        protected override float GetShakeStrength()
        {
            // For example, JetForce 2 and Panic 5 give 1 + 2 × 0.5 × (1 + 1.5) = 3.5 times the
            // base strength. With JetForce 0, Panic has no effect.
            return base.GetShakeStrength() * (1 + JetForce * 0.5f * (1 + Panic / 5 * 1.5f));
        }

        public override void AddCameraShake(float amount)
        {
            base.AddCameraShake(amount);
            // A shudder starts only when nothing is already shuddering. Random.Range on ints
            // returns 0 to 99, so values 61 to 99 (39 of 100) also queue the dialogue.
            if (amount >= 1.2f && shudder.isPlaying == false)
            {
                shudder.Play();
                if (UnityEngine.Random.Range(0, 100) > 60)
                {
                    // A new Timer replaces any earlier one, so a coroutine still running from an
                    // earlier shake will read this one.
                    timer = new Timer(2);
                    StartCoroutine(PlayKeepItSteady());
                }
            }
        }

        IEnumerator PlayKeepItSteady()
        {
            // Time is added only while not paused, so a pause stretches the wait rather than
            // ending it early.
            while (!timer.isComplete)
            {
                if (!paused)
                    timer.Update(Time.deltaTime);
                yield return null;
            }
            // The dialogue is skipped if it is already running when the wait ends.
            if (KeepItSteady.isRunning == false)
                KeepItSteady.Play();
        }
    }
}
