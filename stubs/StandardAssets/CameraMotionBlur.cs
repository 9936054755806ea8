// Stands in for Standard Assets' UnityStandardAssets.ImageEffects.CameraMotionBlur: the camera motion blur (nothing renders here).
namespace UnityStandardAssets.ImageEffects
{
	public class CameraMotionBlur : PostEffectsBase
	{
	}
}
