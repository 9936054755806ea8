using UnityEngine;

namespace EventToVictoryAudio
{
    /// <summary>
    /// The audio module's root object; it lives through the game, so PlayerPrefAsyncSaver runs
    /// its coroutines on it.
    /// </summary>
    public class AudioModuleBootstrap : MonoBehaviour
    {
    }
}
