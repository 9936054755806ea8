/*
 * Adds ToUnity() on a SystemInfo; a null instance yields a null wrapper.
 */
using UnityEngine;

namespace UnityWrappers
{
public static class UnitySystemInfoExtension
	{
		public static IUnitySystemInfo ToUnity(this SystemInfo theSystemInfo)
		{
			return UnitySystemInfo.CreateInstance(theSystemInfo);
		}
	}
}
