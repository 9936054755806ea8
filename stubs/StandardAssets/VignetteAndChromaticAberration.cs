// Stands in for Standard Assets' UnityStandardAssets.ImageEffects.VignetteAndChromaticAberration: the vignette effect; it keeps its settings (nothing renders here).
namespace UnityStandardAssets.ImageEffects
{
	public class VignetteAndChromaticAberration : PostEffectsBase
	{
		public float chromaticAberration = 0.2f;
	}
}
