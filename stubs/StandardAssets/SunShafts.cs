// Stands in for Standard Assets' UnityStandardAssets.ImageEffects.SunShafts: the sun shafts effect (nothing renders here).
namespace UnityStandardAssets.ImageEffects
{
	public class SunShafts : PostEffectsBase
	{
	}
}
