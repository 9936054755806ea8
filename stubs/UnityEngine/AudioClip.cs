// Stands in for the engine's UnityEngine.AudioClip: a named clip of a given length; it holds no sound.
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = frequency == 0 ? 0f : (float)lengthSamples / frequency };
		}
	}
}
