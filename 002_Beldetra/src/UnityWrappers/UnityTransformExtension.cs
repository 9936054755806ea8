/*
 * Adds ToUnity() on a Transform; each call makes a new wrapper, and null gives null.
 */
using UnityEngine;

namespace UnityWrappers
{
public static class UnityTransformExtension
	{
		public static IUnityTransform ToUnity(this Transform theTransform)
		{
			return UnityTransform.CreateInstance(theTransform);
		}

	}
}
