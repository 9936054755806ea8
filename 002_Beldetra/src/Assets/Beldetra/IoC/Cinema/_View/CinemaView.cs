/*
 * Manages the game's audio mix through one AudioMixer. Four volume settings are turned from saved
 * slider values into decibel values and written to the mixer's exposed parameters. Snapshot
 * switches cover the normal, outside, power-off, intro and paused states. The last non-pause
 * snapshot is remembered so that resuming can restore it. At construction the view subscribes to
 * volume-preference changes and fades music in. OnStart picks the outside or normal snapshot by
 * scene name and then applies the saved volumes.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;
using strange.extensions.mediation.impl;
using Beldetra.Graphics;
using Calratec.Scripts;
using Beldetra.Options;
using Calratec.InputManager.GUI;
using Calratec.Extensions;
using Beldetra.Loader;
using Calratec.Audio;
using UnityEngine.SceneManagement;

namespace Assets.Beldetra.IoC.Cinema._View
{
    public class CinemaView : PauseableView
    {
        public AudioListener audioListener;

        public DialogueTester dialogueVolumeTester;

        public AudioMixer master;
        public AudioMixerSnapshot Paused;
        public AudioMixerSnapshot Normal;
        public AudioMixerSnapshot NoPower;
        public AudioMixerSnapshot Outside;
        public AudioMixerSnapshot Intro;

        [Inject]
        public OptionsSaveFile optionsSaveFile { get; set; }
        [Inject(UITypes.FadeTime)]
        public UIFadeTime _UIFadeTime { get; set; }
        [Inject]
        public IAudioSystem AudioSystem { get; set; }

        [PostConstruct]
        public void OnConstruct()
        {
            optionsSaveFile.VolumePrefsChanged.AddListener(LoadVolumeSettings);
            AudioSystem.FadeInMusic(0.5f);
        }

        protected override void OnStart()
        {
            Scene scene = SceneManager.GetActiveScene();
            // Matches the active scene's name against the description strings of two Levels
            // values.
            if (scene.name.Equals(Levels.OutsideImperialise.ToDescription()) || SceneManager.GetActiveScene().name.Equals(Levels.IpodMinigame.ToDescription()))
            {
                GoOutside();
            }
            else
            {
                GoToNormal();
            }
            // Applied after the snapshot transition starts, so the saved volumes set the exposed
            // parameters from the start.
            LoadVolumeSettings();
        }

        /// <summary>
        /// Reads all four saved values each time; it also runs on every volume-preference change.
        /// </summary>
        private void LoadVolumeSettings()
        {
            SetMasterVolume(optionsSaveFile.audioSaveFile.masterVolume);
            SetSFXVolume(optionsSaveFile.audioSaveFile.sfxVolume);
            SetMusicVolume(optionsSaveFile.audioSaveFile.musicVolume);
            SetDialogueVolume(optionsSaveFile.audioSaveFile.dialogueVolume);
        }

        public void AjustMusicVolume(float value)
        {
            SetMusicVolume(value);
        }

        private void SetMusicVolume(float value)
        {
            MusicVolume = GetAttenuationValue(value);
        }

        public void AjustDialogueVolume(float value)
        {
            SetDialogueVolume(value);
            // Plays a dialogue sample so the new level can be heard; OnResume stops it.
            dialogueVolumeTester.Play();
        }

        private void SetDialogueVolume(float value)
        {
            DialogueVolume = GetAttenuationValue(value);
        }       

        public void AjustSFXVolume(float value)
        {
            SetSFXVolume(value);
        }

        private void SetSFXVolume(float value)
        {
            SFXVolume = GetAttenuationValue(value);
        }

        public void AjustMasterVolume(float value)
        {
            SetMasterVolume(value);
        }

        private void SetMasterVolume(float value)
        {
            MasterVolume = GetAttenuationValue(value);
        }

        private float GetAttenuationValue(float value)
        {
            // The result is 25·ln(value / 72.72727). For example, 72.72727 gives 0 dB, 100 gives
            // about +8 dB and 10 gives about −49.6 dB. A value of 0 gives −infinity, which the
            // setters clamp to −80.
            return 25f * Mathf.Log(value / 72.72727f);
        }

        public float MasterVolume
        {
            get
            {
                float value;
                master.GetFloat("masterVol", out value);
                return value;
            }
            set
            {
                // Limits every write to −80…+20 dB. Each getter returns the mixer's current value
                // rather than a cached copy.
                master.SetFloat("masterVol", Mathf.Clamp(value,-80,20));
            }
        }

        public float SFXVolume
        {
            get
            {
                float value;
                master.GetFloat("sfxVol", out value);
                return value;
            }
            set
            {
                master.SetFloat("sfxVol", Mathf.Clamp(value,-80,20));
            }
        }

        public float MusicVolume
        {
            get
            {
                float value;
                master.GetFloat("musicVol", out value);
                return value;
            }
            set
            {
                master.SetFloat("musicVol", Mathf.Clamp(value,-80,20));
            }
        }

        public float DialogueVolume
        {
            get
            {
                float value;
                master.GetFloat("dialogueVol", out value);
                return value;
            }
            set
            {
                master.SetFloat("dialogueVol", Mathf.Clamp(value, -80, 20));
                // Dialogue and radio share one volume setting, so both parameters always receive
                // the same clamped value.
                master.SetFloat("radioVol", Mathf.Clamp(value, -80, 20));
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            // current is left unchanged here, so OnResume can return to the snapshot that was
            // playing before the pause.
            Paused.TransitionTo(0.1f);
        }

        public override void OnResume()
        {
            base.OnResume();
            dialogueVolumeTester.Stop();
            // Until some snapshot has been chosen, resuming falls back to the normal mix.
            if (current != null)
            {
                current.TransitionTo(0.1f);
            }
            else
            {
                GoToNormal(0.1f);
            }
        }

        //from start
        AudioMixerSnapshot current = null;

        public void StartIntro()
        {
            current = Intro;
            Intro.TransitionTo(0f);
            // Sets musicVol to 0 dB directly, bypassing the slider conversion.
            MusicVolume = 0;
        }

        public void ZoomIntoCockpit()
        {
            current = Normal;
            Normal.TransitionTo(1f);
        }

        public void GoOutside()
        {
            current = Outside;
            Outside.TransitionTo(0.1f);
        }

        public void GoToNormal(float time = 0.3f)
        {
            current = Normal;
            Normal.TransitionTo(time);
        }

        public void PowerOff()
        {
            NoPower.TransitionTo(0.1f);
        }

        public void AttachAudioListenerToCamera(Camera camera)
        {
            // Parenting makes the listener move with the camera; the local transform is then reset
            // with ZeroOutLocal.
            audioListener.transform.parent = camera.transform;
            audioListener.transform.ZeroOutLocal();

        }
    }
}
