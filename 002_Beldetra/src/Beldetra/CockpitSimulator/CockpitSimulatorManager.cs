/*
 * Singleton that runs the cockpit minigame's lifetime and warning state. It moves from Normal to
 * ReadyToEnd, firing OnLockControls, either when play time scaled by the player animator's speed
 * exceeds maxMinigameDuration or when the warning value reaches its cap. In ReadyToEnd it counts
 * down the delay set by the last button action, then ends once the camera allows it and starts the
 * cow sequence. The warning value lights warning lamps by threshold, notifies listeners and sets
 * the player animator's speed. OnAwake sets the three events to empty delegates, which replaces
 * any handler added earlier.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using System.Collections;
using Beldetra.CockpitSimulator;
using Calratec;
using System.Collections.Generic;
using System;
using Beldetra.AudioSystem;

namespace Beldetra.CockpitSimulator
{
    public class CockpitSimulatorManager : View
    {
        [Inject]
        public ISceneLoader TheLevelLoader { get; set; }


        private static CockpitSimulatorManager _instance;

        public CSTutorialState _tutorialState;

        enum CockpitSimState { Normal, ReadyToEnd, End }

        CockpitSimState state = CockpitSimState.Normal;

        public float DelayBeforeEnding
        {
            set { _allowMinigameEndTimer = value; }
        }

        float _allowMinigameEndTimer;

        /// <summary>
        /// Cap for the warning value; reaching it locks the controls and moves toward the end.
        /// </summary>
        [SerializeField]
        const float MAX_WARNING_VALUE = 1.5f;

        /// <summary>
        /// Starts at 1, which also gives the player animator a speed of 1.
        /// </summary>
        float _warningValue = 1;

        WarningLevel _warningLevel = WarningLevel.Normal;

        public float maxMinigameDuration;

        float time;

        public static CockpitSimulatorManager Instance
        {
            get
            {
                return _instance;
            }
        }

        protected override void OnAwake()
        {
            base.OnAwake();
            _instance = this;

            WarningLevelIncreased = (value) => { };
            OnLockControls = () => { };
            OnMinigameEnd = () => { };
        }        

        void LateUpdate()
        {
            if (state.Equals(CockpitSimState.Normal))
            {
                // Time runs faster as the warning value raises the animator speed. At 1.5, a
                // maxMinigameDuration of 60 is reached after 40 s.
                time += Time.deltaTime * playerAnimator.speed;


                if(time > maxMinigameDuration)
                {
                    OnLockControls();

                    state = CockpitSimState.ReadyToEnd;
                }

            }
            else if (state.Equals(CockpitSimState.ReadyToEnd))
            {
                // If no action has set a delay, the timer starts at 0, so the end waits only for
                // the camera.
                _allowMinigameEndTimer -= Time.deltaTime;

                // Ending waits while CSCameraManager shows the window.
                if (CSCameraManager.Instance.AllowMinigameEnd && _allowMinigameEndTimer <= 0)
                {
                    EndMinigame();
                }
            }
            
        }

        public System.Action<float> WarningLevelIncreased;
        public System.Action OnLockControls;

        public System.Action OnMinigameEnd;

        public List<WarningLight> warningLightS2;
        public List<WarningLight> warningLightS3;

        public Animator playerAnimator;

        public float WarningValue
        {
            get
            {
                return _warningValue;
            }

            private set
            {
                _warningValue = value;

                if (_warningValue >= MAX_WARNING_VALUE)
                {
                    OnLockControls();

                    state = CockpitSimState.ReadyToEnd;
                }


                // Above 1.35 the level is Critial, with only S3 lamps on; above 1.2 it is Danger,
                // with S2 lamps on. The level is never lowered here, and values at or below 1.2
                // leave the lamps unchanged.
                if (_warningValue > 1.35)
                {
                    _warningLevel = WarningLevel.Critial;

                    foreach (var light in warningLightS3)
                    {
                        light.on = true;
                    }

                    foreach(var light in warningLightS2)
                    {
                        light.on = false;
                    }
                }else if (_warningValue > 1.2)
                {
                    _warningLevel = Beldetra.CockpitSimulator.WarningLevel.Danger;

                    foreach (var light in warningLightS2)
                    {
                        light.on = true;
                    }
                }

                // Clamped after the threshold checks, so an increase to 1.6 still counts as
                // Critial and then stores 1.5.
                if(_warningValue > MAX_WARNING_VALUE)
                {
                    _warningValue = MAX_WARNING_VALUE;
                }

                // Listeners get the clamped value; CSCameraManager turns the rise into extra
                // shake.
                WarningLevelIncreased(_warningValue);

                // Animator speed tracks the warning value, from 1 up to 1.5.
                playerAnimator.speed = _warningValue;
            }
        }

        public WarningLevel WarningLevel
        {
            get
            {
                return _warningLevel;
            }
        }

        public void IncreaseWarningLevel(float amount)
        {
            WarningValue += amount;
        }

        public void TooFastWarning()
        {
        }


        public void DisplayWarning(string message)
        {
            // Stops every coroutine on this component, including any earlier reset timer, before
            // starting a new one.
            StopAllCoroutines();
            StartCoroutine(ResetWarningAfterTime(displayTime));
        }

        private float displayTime = 3f;
        private float currentTime = 0f;

        private readonly string[] voiceText = new string[] { "Opening rear cargo doors.", "Daisy, Daisy, give me your answer, do.", "Commencing cabin depressurisation.", "Flight safe mode, disabled.", "Life support systems, offline.", "Primary starboard fuel cell, jettisoned.", "Venting reserve oxygen supply."};

        /// <summary>
        /// Voice values index both voiceText and the audio clips by position, so all three must
        /// stay in the same order.
        /// </summary>
        public enum Voice { cargodoors, daisy, depressurisation, flightsafe, lifesupport, primaryfuel, ventingo2 };
        IEnumerator ResetWarningAfterTime(float waitTime)
        {
            while (currentTime < waitTime)
            {
                currentTime += Time.deltaTime;
                yield return new WaitForEndOfFrame();
            }

            currentTime = 0f;
        }

        void EndMinigame()
        {
            state = CockpitSimState.End;
            // Speeds up the camera's target following for the ending.
            CSCameraManager.Instance.SetSpeedMultiplier(2.5f);

            cowSequence.BeginCowSequence();
        }

        public CowSequence cowSequence;


        public AudioAnimationEventClips clips;

        public void SwitchToMainGame()
        {
            // Restores normal animation speed regardless of the warning value.
            playerAnimator.speed = 1;
        }

        public ParticleSystem SteamDash;
        public ParticleSystem SteamSide;

        public ParticleSystem SteamDashSmoke;
        public ParticleSystem SteamSideSmoke;

        public void EnableDashSteam()
        {
            SteamDash.Play();
            SteamDashSmoke.Play();
        }

        public void EnableSideSteam()
        {
            SteamSide.Play();
            SteamSideSmoke.Play();
        }

        public void DisableTutorial()
        {
            _tutorialState.AddState(CSTutorialState.TutorialFlag.Interacted);
        }

        public void PlayVoice(Voice voice)
        {
            DisplayWarning(voiceText[(int)voice]);

            clips.PlayAudio((int)voice);
        }

    }


}
