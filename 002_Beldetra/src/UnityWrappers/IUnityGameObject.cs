using UnityEngine;

namespace UnityWrappers
{
	/// <summary>
	/// Wraps the engine's GameObject, as the transform and gameObject of the other wrappers.
	/// </summary>
	public interface IUnityGameObject
	{
		GameObject TheGameObject { get; set; }
	}
}
