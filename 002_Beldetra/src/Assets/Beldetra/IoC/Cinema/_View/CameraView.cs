/*
 * Switches a camera's post-processing components on or off to follow the player's graphics options
 * and whether the UI is shown. Settings are applied once at construction. They are applied again
 * whenever the quality settings report a post-effect change or the ShowUI signal fires. Both
 * listeners are removed on destroy. Subclasses extend the per-frame behaviour through the virtual
 * Update.
 */
using UnityEngine;
using Calratec.Scripts;
using Assets.Beldetra.IoC.Cinema.Common;
using Beldetra.Graphics;
using Beldetra.Options;

namespace Assets.Beldetra.IoC.Cinema._View
{
    [RequireComponent(typeof(Camera))]
    public class CameraView : PauseableView
    {
        HighlightingSystem.HighlightingBase highlightEffect;

        [Inject]
        public UserQualitySettings _UserQualitySettings { get; set; }
        [Inject]
        public GameSessionController SessionController { get; set; }
        [Inject]
        public ShowUI ShowUISignal { get; set; }

        /// <summary>
        /// Returns null when no session controller was injected; UpdatePostEffects then treats
        /// every effect as off.
        /// </summary>
        private GraphicsOptions GfxOptions { get { if (SessionController == null) { return null; }; return SessionController.TheOptionsSavePersister.TheOptionsSave.GraphicsOptions; } }

        /// <summary>
        /// Starts true, so highlighting can be on before any ShowUI signal arrives.
        /// </summary>
        private bool showingHighlighter = true;

        /// <summary>
        /// Always true, so in practice only missing settings can switch every effect off at once.
        /// </summary>
        public bool usePostEffects { get { return true; } }

        public Camera camera { get { return GetComponent<Camera>(); } }
        /// <summary>
        /// Includes camera.enabled, so a camera that CinemaCameraView has disabled counts as
        /// inactive even while its GameObject is active.
        /// </summary>
        public bool IsActive() { return gameObject.activeInHierarchy && gameObject.activeSelf && camera.enabled; }

        [PostConstruct]
        public void OnCameraConstruct()
        {
            highlightEffect = GetComponent<HighlightingSystem.HighlightingBase>();
            // Runs once before subscribing, so the effects match the saved options right away
            // rather than waiting for the first change event.
            UpdatePostEffects();
            _UserQualitySettings.PostEffectSettingsUpdated.AddListener(UpdatePostEffects);
            ShowUISignal.AddListener(SetShowUI);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            _UserQualitySettings.PostEffectSettingsUpdated.RemoveListener(UpdatePostEffects);
            ShowUISignal.RemoveListener(SetShowUI);
        }

        protected virtual void Update()
        {
        }
        
        /// <summary>
        /// Called by the ShowUI signal. Hiding the UI also hides highlighting on the next refresh,
        /// which happens right away.
        /// </summary>
        public void SetShowUI(bool shouldShow)
        {
            showingHighlighter = shouldShow;
            UpdatePostEffects();
        }

        /// <summary>
        /// Looks up each known effect on this camera; a missing one is skipped by its null check.
        /// Each effect follows its graphics option (ambient occlusion has none and stays off);
        /// highlighting also needs the UI shown.
        /// </summary>
        public void UpdatePostEffects()
        {
            // When settings are null, postEffects is false, and && short-circuits before any field
            // of settings is read.
            GraphicsOptions.GraphicsQualitySettings settings = GfxOptions == null ? null : GfxOptions.CustomQualitySettings;
            bool postEffects = usePostEffects && settings != null;

            //list all possile types.
            SENaturalBloomAndDirtyLens natural = GetComponent<SENaturalBloomAndDirtyLens>();

            if (natural != null)
            {
                // This bloom shares the Bloom option with the standard bloom below, so both switch
                // together.
                natural.enabled = postEffects && settings.Bloom == Toggle.On;
            }

            UnityStandardAssets.ImageEffects.Bloom bloom = GetComponent<UnityStandardAssets.ImageEffects.Bloom>();
            UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration VignetteAndChromaticAberration = GetComponent<UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration>();
            UnityStandardAssets.ImageEffects.DepthOfField DepthOfField = GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>();
            UnityStandardAssets.ImageEffects.Antialiasing antialiasing = GetComponent<UnityStandardAssets.ImageEffects.Antialiasing>();
            UnityStandardAssets.ImageEffects.CameraMotionBlur motionBlur = GetComponent<UnityStandardAssets.ImageEffects.CameraMotionBlur>();
            UnityStandardAssets.CinematicEffects.ScreenSpaceReflection screenSpaceReflection = GetComponent<UnityStandardAssets.CinematicEffects.ScreenSpaceReflection>();
            UnityStandardAssets.ImageEffects.ScreenSpaceAmbientOcclusion ambientOcclusion = GetComponent<UnityStandardAssets.ImageEffects.ScreenSpaceAmbientOcclusion>();

            if (highlightEffect != null)
            {
                // Highlighting is the one effect that also depends on the UI being shown. For
                // example, with Highlighting on and the U key toggled off, it is disabled.
                highlightEffect.enabled = postEffects && showingHighlighter && settings.Highlighting == Toggle.On;
            }

            if (bloom != null)
            {
                bloom.enabled = postEffects && settings.Bloom == Toggle.On;
            }

            if (VignetteAndChromaticAberration != null)
            {
                VignetteAndChromaticAberration.enabled = postEffects && settings.Vignetting == Toggle.On;
            }

            if (motionBlur != null)
            {
                motionBlur.enabled = postEffects && settings.MotionBlur == Toggle.On;
            }

            if (antialiasing != null)
            {
                antialiasing.enabled = postEffects && settings.Antialiasing == Toggle.On;
            }

            if(DepthOfField != null)
            {
                DepthOfField.enabled = postEffects && settings.DepthOfField == Toggle.On;
            }

            if (screenSpaceReflection != null)
            {
                screenSpaceReflection.enabled = postEffects && settings.RealtimeReflections == Toggle.On;
            }

            // Uses Unity's implicit object-to-bool conversion, which is false for a missing or
            // destroyed component.
            if(ambientOcclusion)
            {
                ambientOcclusion.enabled = false;
            }
        }
    }
}
