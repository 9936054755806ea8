// Stands in for the engine's UnityEngine.AudioSource and AudioListener: plain. A source keeps its clip
// and settings, Play makes isPlaying true and Stop or Pause false, PlayOneShot is recorded; no sound is
// made. While a source plays a clip, its time goes on with the frames (at its pitch, whatever the time
// scale, as the engine's audio does) until the clip ends: a looping clip starts again, any other stops.
using System.Collections.Generic;
using UnityEngine.Audio;

namespace UnityEngine
{
	public class AudioBehaviour : Behaviour
	{
	}

	public class AudioSource : AudioBehaviour
	{
		public AudioSource()
		{
			volume = 1f;
			pitch = 1f;
			playOnAwake = true;
			priority = 128;
			dopplerLevel = 1f;
			spread = 0f;
			reverbZoneMix = 1f;
			minDistance = 1f;
			maxDistance = 500f;
		}

		public AudioClip clip { get; set; }
		public bool isPlaying { get; private set; }
		public float volume { get; set; }
		public float pitch { get; set; }
		public float time { get; set; }
		public int timeSamples { get; set; }
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; }
		public int priority { get; set; }
		public float spatialBlend { get; set; }
		public float panStereo { get; set; }
		public float spread { get; set; }
		public float dopplerLevel { get; set; }
		public float reverbZoneMix { get; set; }
		public float minDistance { get; set; }
		public float maxDistance { get; set; }
		public AudioRolloffMode rolloffMode { get; set; }
		public AudioVelocityUpdateMode velocityUpdateMode { get; set; }
		public bool bypassEffects { get; set; }
		public bool bypassListenerEffects { get; set; }
		public bool bypassReverbZones { get; set; }
		public bool ignoreListenerPause { get; set; }
		public bool ignoreListenerVolume { get; set; }
		public AudioMixerGroup outputAudioMixerGroup { get; set; }

		internal readonly List<AudioClip> oneShots = new List<AudioClip>();

		public void Play() { isPlaying = true; }
		public void Play(ulong delay) { isPlaying = true; }
		public void PlayDelayed(float delay) { isPlaying = true; }
		public void PlayScheduled(double time) { isPlaying = true; }
		public void SetScheduledStartTime(double time) { }
		public void SetScheduledEndTime(double time) { }
		public void Stop() { isPlaying = false; time = 0f; }
		public void Pause() { isPlaying = false; }
		public void UnPause() { isPlaying = true; }
		public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { oneShots.Add(clip); }

		internal void advance(float deltaTime)
		{
			if (!isPlaying || clip == null || clip.length <= 0f)
			{
				return;
			}
			time += deltaTime * pitch;
			if (time < clip.length)
			{
				return;
			}
			if (loop)
			{
				time %= clip.length;
			}
			else
			{
				Stop();
			}
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }

		public void GetOutputData(float[] samples, int channel) { System.Array.Clear(samples, 0, samples.Length); }
		public void GetSpectrumData(float[] samples, int channel, FFTWindow window) { System.Array.Clear(samples, 0, samples.Length); }
	}

	public class AudioListener : AudioBehaviour
	{
		static float volumeValue = 1f;

		public static float volume
		{
			get { return volumeValue; }
			set { volumeValue = value; }
		}
	}

	public enum AudioRolloffMode
	{
		Logarithmic = 0,
		Linear = 1,
		Custom = 2
	}

	public enum AudioVelocityUpdateMode
	{
		Auto = 0,
		Fixed = 1,
		Dynamic = 2
	}

	public enum FFTWindow
	{
		Rectangular = 0,
		Triangle = 1,
		Hamming = 2,
		Hanning = 3,
		Blackman = 4,
		BlackmanHarris = 5
	}
}
