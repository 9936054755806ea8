/*
 * Applies the saved graphics options to Unity's global display and quality state. The options come
 * from the injected session controller's options save. UpdateGFXSettings pushes resolution, VSync,
 * frame rate, texture detail and shadow detail into Screen, QualitySettings and Application, then
 * signals post-effect listeners. If it is called before the options can be reached, it only sets a
 * flag, and OnConstruct replays it after injection.
 */
using Beldetra.Options;
using UnityEngine;

namespace Beldetra.Graphics
{
    public class GraphicsModel : IGraphicsModel
    {
        [Inject]
        public GameSessionController SessionController { get; set; }

        /// <summary>
        /// Returns null while SessionController is unset; the setter has no such check and runs
        /// only after the getter has returned non-null.
        /// </summary>
        private GraphicsOptions GfxOptions
        {
            get { return SessionController == null ? null : SessionController.TheOptionsSavePersister.TheOptionsSave.GraphicsOptions; }
            set { SessionController.TheOptionsSavePersister.TheOptionsSave.GraphicsOptions = value; }
        }

        /// <summary>
        /// Set when UpdateGFXSettings ran before the options were reachable, so that OnConstruct
        /// can apply them later.
        /// </summary>
        private bool updateGfxOnConstruct;

        [Inject]
        public UserQualitySettings userQualitySettings { get; set; }

        [Inject]
        public Calratec.GameSignals TheGameSignals { get; set; }

        [PostConstruct]
        public void OnConstruct()
        {
            // Runs before the custom values are applied, because changing the quality level resets
            // the individual QualitySettings values that the level covers.
            QualitySettings.SetQualityLevel(2);
            if (updateGfxOnConstruct)
            {
                UpdateGFXSettings();
            }
        }

        public void UpdateGFXSettings()
        {
            if (GfxOptions != null)
            {
                if (GfxOptions.CustomQualitySettings == null)
                {
                    Debug.LogWarning("GfxOptions not initialized correctly, most likely parseing error.");
                    // Replaces the whole options object, so the saved resolution, FPS and
                    // fullscreen choices are dropped as well.
                    GfxOptions = new GraphicsOptions();
                }
                UpdateResolution();
                UpdateVSync();
                UpdateTargetFPS();
                UpdateTextureResolution();
                UpdateShadowDetail();
                UpdatePostEffectSettings();
            }
            else
            {
                updateGfxOnConstruct = true;
            }
        }

        public void UpdateResolution()
        {
            bool fullscreen = (GfxOptions.FullScreen == Toggle.On);
            // With no saved resolution nothing changes, and that includes the fullscreen mode.
            if (GfxOptions.Resolution != null)
            {
                Screen.SetResolution(GfxOptions.Resolution.width, GfxOptions.Resolution.height, fullscreen);
            }
        }

        public void UpdateVSync()
        {
            // T30 and T60 turn sync off, because Unity ignores targetFrameRate while vSyncCount is
            // non-zero.
            if (GfxOptions.FPS == TargetFPS.VSync)
            {
                QualitySettings.vSyncCount = 1;
            }
            else
            {
                QualitySettings.vSyncCount = 0;
            }
        }

        public void UpdateTargetFPS()
        {
            if (GfxOptions.FPS == TargetFPS.T60)
            {
                Application.targetFrameRate = 60;
            }
            else if (GfxOptions.FPS == TargetFPS.T30)
            {
                Application.targetFrameRate = 30;
            }
            else
            {
                // -1 lets the platform use its default rate; this branch covers VSync and any
                // other FPS value.
                Application.targetFrameRate = -1;
            }
        }

        public void UpdateTextureResolution()
        {
            // masterTextureLimit drops mip levels, so 0 is full resolution, 1 is half and 2 is a
            // quarter; a lodBias above 1 keeps detailed LODs out to a greater distance. Any other
            // TextureDetail value changes neither setting.
            if (GfxOptions.CustomQualitySettings.TextureDetail == Quality.High)
            {
                QualitySettings.masterTextureLimit = 0;
                QualitySettings.lodBias = 1.5f;
            }
            else if (GfxOptions.CustomQualitySettings.TextureDetail == Quality.Medium)
            {
                QualitySettings.masterTextureLimit = 1;
                QualitySettings.lodBias = 1.0f;
            }
            else if (GfxOptions.CustomQualitySettings.TextureDetail == Quality.Low)
            {
                QualitySettings.masterTextureLimit = 2;
                QualitySettings.lodBias = 0.5f;
            }
        }

        public void UpdateShadowDetail()
        {
            // High and Medium share the Medium shadow map and differ only in shadow distance, 150
            // versus 50; Low uses the Low map out to 15. Any other value changes nothing.
            if (GfxOptions.CustomQualitySettings.ShadowResolution == Quality.High)
            {
                QualitySettings.shadowResolution = UnityEngine.ShadowResolution.Medium; 
                QualitySettings.shadowDistance = 150f;
            }
            else if (GfxOptions.CustomQualitySettings.ShadowResolution == Quality.Medium)
            {
                QualitySettings.shadowResolution = UnityEngine.ShadowResolution.Medium; 
                QualitySettings.shadowDistance = 50f;
            }
            else if (GfxOptions.CustomQualitySettings.ShadowResolution == Quality.Low)
            {
                QualitySettings.shadowResolution = UnityEngine.ShadowResolution.Low; 
                QualitySettings.shadowDistance = 15f;
            }
        }

        public void UpdateLightingQuality()
        {
          
        }

        public void UpdatePostEffectSettings()
        {
            // The post effects are applied by the listeners of this signal, not here.
            userQualitySettings.PostEffectSettingsUpdated.Dispatch();
        }
    }
}
