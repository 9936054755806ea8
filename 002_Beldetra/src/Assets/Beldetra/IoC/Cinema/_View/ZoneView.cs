/*
 * Switches one cinema zone's lights, reflection probes, particle effects, music and audio zone on
 * and off. The mediator calls OnEnter or OnExit as the active camera changes. The active flag
 * decides which transitions run and makes Update re-apply the enabled set every frame. Start turns
 * everything off and dispatches registerZone with the zone data, and quality changes call
 * UpdateLightSettings to pick the light set and shadow mode.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using Calratec.Audio;
using Calratec.Extensions;
using Beldetra.Graphics;
using Beldetra.Options;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;
using UnityEngine.Rendering;

namespace Assets.Beldetra.IoC.Cinema._View {
    public class ZoneView : View {
        [SerializeField]
        public CinemaZone cinemaZone = new CinemaZone();

        [Inject]
        public UserQualitySettings _UserQualitySettings { get; set; }

        [Inject]
        public OptionsSaveFile OptionsSaveFile { get; set; }

        /// <summary>
        /// Always true, so each check below takes the complex lights branch.
        /// </summary>
        public bool useComplexLights { 
            get { 
                return true;
            } 
        }
        [Inject]
        public IAudioSystem AudioSystem { get; set; }

        bool active;

        internal Signal<CinemaZone> registerZone = new Signal<CinemaZone>();
        private ICinemaZoneId zoneId;

        protected override void OnAwake() {
            base.OnAwake();

            // Gives the serialized zone data a reference back to this view.
            cinemaZone.TheZoneView = this;
        }

        [PostConstruct]
        public void OnConstruct()
        {
            UpdateLightSettings();
            // Applied once now and again on every later light settings change.
            _UserQualitySettings.LightSettingsUpdated.AddListener(UpdateLightSettings);
            // Optional; when absent, enter and exit are not relayed to zone signals.
            zoneId = GetComponent<ICinemaZoneId>();
        }

        protected override void OnStart() {
            cinemaZone.simpleLights.Disable();
            cinemaZone.complexLights.Disable();
            cinemaZone.particleEffects.Disable();

            registerZone.Dispatch(cinemaZone);
            // OnEnter may run before Start. Calling it again replays the music and the zone enter,
            // and Update then restores the lights that Start just disabled.
            if (active) {
                OnEnter();
            }
        }

        private void Update() {
            if (active) {
                if (useComplexLights) {
                    cinemaZone.complexLights.Enable();
                }
                else {
                    cinemaZone.simpleLights.Enable();
                }

                cinemaZone.reflectionProbes.Enable();
                cinemaZone.particleEffects.Enable();
            }
        }

        public bool HasCamera(Camera target) {
            // Matches the main camera or any extra camera by GetHashCode; null extra entries are
            // logged and skipped.
            if (target.GetHashCode() == cinemaZone.camera.GetHashCode()) {
                return true;
            }

            foreach (var camera in cinemaZone.extraCameras) {
                if (camera != null) {
                    if (target.GetHashCode() == camera.GetHashCode()) {
                        return true;
                    }
                }
                else {
                    Debug.LogError("Zone View '" + name + "' has a null camera in Extra Cameras tab.");
                }
            }

            return false;
        }

        void UpdateLightSettings() {
            if (active) {
                if (useComplexLights) {
                    cinemaZone.complexLights.Enable();
                    cinemaZone.simpleLights.Disable();
                }
                else {
                    cinemaZone.simpleLights.Enable();
                    cinemaZone.complexLights.Disable();
                }
            }

            if (!useComplexLights) {
                // Shadow mode is set only on the simple directional light: hard shadows for Medium
                // or High shadow resolution, none otherwise.
                var simple = transform.FindChild("SimpleLights/Directional");
                Light light = null;
                if (simple != null) {
                    light = simple.GetComponent<Light>();
                }

                if (light != null) {
                    var option = OptionsSaveFile.graphicsOptions.CustomQualitySettings.ShadowResolution;
                    if (option == Quality.Medium || option == Quality.High) {
                        light.shadows = LightShadows.Hard;
                    }
                    else {
                        light.shadows = LightShadows.None;
                    }
                }
                else {
                    Debug.LogWarning("Unable to find directional light for zone: " + name);
                }
            }
        }

        public void OnEnter() {
            // Music starts on every call, even when the zone is already active; fades and lights
            // run only on the change from inactive to active.
            AudioSystem.PlayMusic(new AudioPlaylistType() { Clips = { cinemaZone.music }, Loop = true });

            if (!active) {
                if (cinemaZone.audioZone != null) {
                    cinemaZone.audioZone.FadeIn();
                }

                if (useComplexLights) {
                    cinemaZone.complexLights.Enable();
                }
                else {
                    cinemaZone.simpleLights.Enable();
                }

                cinemaZone.reflectionProbes.Enable();
                cinemaZone.particleEffects.Enable();
            }

            if (zoneId != null) {
                // Dispatched on every call, unlike OnExit, which relays only when the zone was
                // active.
                zoneId.OnEnter();
            }
            active = true;
        }

        public void OnExit(AudioZone activeAudioZone) {
            if (active) {
                if (zoneId != null) {
                    zoneId.OnExit();
                }
            }
            active = false;

            // Everything is switched off even if the zone was already inactive.
            cinemaZone.simpleLights.Disable();
            cinemaZone.complexLights.Disable();
            cinemaZone.reflectionProbes.Disable();
            cinemaZone.particleEffects.Disable();

            // The audio zone fades out unless it is the active one, compared by hash code, so
            // moving between cameras that share an audio zone keeps it playing.
            if (activeAudioZone == null) {
                if (cinemaZone.audioZone != null) {
                    cinemaZone.audioZone.FadeOut();
                }
            }
            else if (cinemaZone.audioZone != null && cinemaZone.audioZone.GetHashCode() != activeAudioZone.GetHashCode()) {
                cinemaZone.audioZone.FadeOut();
            }
        }
    }
}
