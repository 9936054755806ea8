/*
 * Declares update calls for graphics settings: one for all of them, plus separate ones for
 * resolution, vsync, target FPS, textures, shadows, lighting and post effects.
 */
namespace Beldetra.Graphics
{
    public interface IGraphicsModel
    {
        void UpdateGFXSettings();
        void UpdateResolution();
        void UpdateVSync();
        void UpdateTargetFPS();
        void UpdateTextureResolution();
        void UpdateShadowDetail();
        void UpdateLightingQuality();
        void UpdatePostEffectSettings();
    }
}
