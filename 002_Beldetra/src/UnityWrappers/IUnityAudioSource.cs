using UnityEngine;

namespace UnityWrappers
{
	/// <summary>
	/// Wraps a single AudioSource so sound logic can run against a mock.
	/// </summary>
	public interface IUnityAudioSource
	{
		AudioSource TheAudioSource { get; set; }
	}
}
