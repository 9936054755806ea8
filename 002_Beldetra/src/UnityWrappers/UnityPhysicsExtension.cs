using UnityEngine;

namespace UnityWrappers
{
	/// <summary>
	/// Extends Unity's Physics class to be assignable to its respective wrapper.
	/// </summary>
	public static class UnityPhysicsExtension
	{
		/// <summary>
		/// Passes straight to CreateInstance, so a null receiver returns null rather than throwing.
		/// </summary>
		public static IUnityPhysics ToUnity(this Physics thePhysics)
		{
			return UnityPhysics.CreateInstance(thePhysics);
		}
	}
}
