using UnityEngine;

namespace UnityWrappers
{
	/// <summary>
	/// Wraps the engine's PlayerPrefs so saving can run against a mock store.
	/// </summary>
	public interface IUnityPlayerPrefs
	{
		PlayerPrefs ThePlayerPrefs { get; set; }
	}
}
