// Stands in for Standard Assets' UnityStandardAssets.ImageEffects.ScreenSpaceAmbientOcclusion: the ambient occlusion effect (nothing renders here).
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class ScreenSpaceAmbientOcclusion : MonoBehaviour
	{
	}
}
