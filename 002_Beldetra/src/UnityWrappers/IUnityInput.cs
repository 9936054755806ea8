using UnityEngine;

namespace UnityWrappers
{
	/// <summary>
	/// Wraps the engine's Input so input reading can be faked in tests.
	/// </summary>
	public interface IUnityInput
	{
		Input TheInput { get; set; }
	}
}
