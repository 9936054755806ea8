// Stands in for the engine's UnityEngine.Audio mixer types: plain. A mixer keeps the exposed values it is
// given; a snapshot changes nothing.
using System.Collections.Generic;

namespace UnityEngine.Audio
{
	public class AudioMixer : Object
	{
		readonly Dictionary<string, float> exposed = new Dictionary<string, float>();

		public bool SetFloat(string name, float value)
		{
			exposed[name] = value;
			return true;
		}

		public bool GetFloat(string name, out float value)
		{
			return exposed.TryGetValue(name, out value);
		}
	}

	public class AudioMixerGroup : Object
	{
	}

	public class AudioMixerSnapshot : Object
	{
		public void TransitionTo(float timeToReach)
		{
		}
	}
}
