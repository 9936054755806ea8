// Stands in for Standard Assets' UnityStandardAssets.ImageEffects.Bloom: the bloom effect (nothing renders here).
namespace UnityStandardAssets.ImageEffects
{
	public class Bloom : PostEffectsBase
	{
	}
}
