// Stands in for Standard Assets' UnityStandardAssets.ImageEffects.NoiseAndGrain: the film grain effect; it keeps its intensity (nothing renders here).
namespace UnityStandardAssets.ImageEffects
{
	public class NoiseAndGrain : PostEffectsBase
	{
		public float intensityMultiplier = 0.25f;
	}
}
