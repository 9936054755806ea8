/*
 * Adds hit.ToUnity(); RaycastHit is a struct, so a wrapper always comes back.
 */
using UnityEngine;

namespace UnityWrappers
{
public static class UnityRaycastHitExtension
	{
		public static IUnityRaycastHit ToUnity(this RaycastHit theRaycastHit)
		{
			return UnityRaycastHit.CreateInstance(theRaycastHit);
		}
	}
}
