// Stands in for the engine's UnityEngine.Light and ParticleSystem: plain; they keep what they are given
// (a light's colour and intensity, whether particles play) and draw nothing.
namespace UnityEngine
{
	public sealed class Light : Behaviour
	{
		public Light()
		{
			color = Color.white;
			intensity = 1f;
		}

		public Color color { get; set; }
		public float intensity { get; set; }
		public LightShadows shadows { get; set; }
	}

	public enum LightShadows
	{
		None = 0,
		Hard = 1,
		Soft = 2
	}

	public sealed class ParticleSystem : Component
	{
		public ParticleSystem()
		{
			playbackSpeed = 1f;
			startColor = Color.white;
		}

		public bool isPlaying { get; private set; }
		public float emissionRate { get; set; }
		public float playbackSpeed { get; set; }
		public Color startColor { get; set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}
}
