/*
 * Adds ray.ToUnity(); Ray is a struct, so this never returns null.
 */
using UnityEngine;

namespace UnityWrappers
{
public static class UnityRayExtension
	{
		public static IUnityRay ToUnity(this Ray theRay)
		{
			return UnityRay.CreateInstance(theRay);
		}

	}
}
