using UnityEngine;

namespace EventToVictoryAudio
{
	/// <summary>
	/// The audio module's object: kept across scene loads, it carries the music sources and runs
	/// the coroutines of the audio system and of the savers that borrow it.
	/// </summary>
	public class AudioModuleBootstrap : MonoBehaviour
	{
		void Awake()
		{
			DontDestroyOnLoad(gameObject);
		}
	}
}
