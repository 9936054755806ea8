using UnityEngine;

namespace UnityWrappers
{
	/// <summary>
	/// Extends Unity's PlayerPrefs class to be assignable to its respective wrapper.
	/// </summary>
	public static class UnityPlayerPrefsExtension
	{
		/// <summary>
		/// Forwards to CreateInstance, so a null receiver gives null instead of an exception.
		/// </summary>
		public static IUnityPlayerPrefs ToUnity(this PlayerPrefs thePlayerPrefs)
		{
			return UnityPlayerPrefs.CreateInstance(thePlayerPrefs);
		}
	}
}
