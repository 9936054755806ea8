// Stands in for Standard Assets' UnityStandardAssets.ImageEffects.DepthOfField: the depth of field effect; it keeps its focus target (nothing renders here).
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
	public class DepthOfField : PostEffectsBase
	{
		public Transform focalTransform;
	}
}
