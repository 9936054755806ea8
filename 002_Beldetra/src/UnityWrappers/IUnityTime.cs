using UnityEngine;

namespace UnityWrappers
{
	/// <summary>
	/// Wraps the engine's Time so frame timing can be faked in tests.
	/// </summary>
	public interface IUnityTime
	{
		Time TheTime { get; set; }
	}
}
