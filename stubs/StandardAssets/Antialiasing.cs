// Stands in for Standard Assets' UnityStandardAssets.ImageEffects.Antialiasing: the antialiasing effect (nothing renders here).
namespace UnityStandardAssets.ImageEffects
{
	public class Antialiasing : PostEffectsBase
	{
	}
}
