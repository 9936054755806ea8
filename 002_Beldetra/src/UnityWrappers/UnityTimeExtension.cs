/*
 * Adds ToUnity() on a Time; null gives null, otherwise a new wrapper.
 */
using UnityEngine;

namespace UnityWrappers
{
public static class UnityTimeExtension
	{
		public static IUnityTime ToUnity(this Time theTime)
		{
			return UnityTime.CreateInstance(theTime);
		}
	}
}
