using System.Collections;
using Calratec.Scripts;
using UnityEngine;

/// <summary>
/// One sound effect: plays Clip through the AudioSource on its object (one is added when there is
/// none), set up from AudioSettings, with optional fades. Volume is the level it plays at;
/// SetVolumeLive changes only what is heard now.
/// </summary>
public class SFXView : BGView, ISFX
{
	public AudioClip Clip;
	public AudioSourceSettings AudioSettings;

	private AudioSource _source;
	private Coroutine _fade;
	private float _volume = 1f;
	private float _pitch = 1f;

	public float Volume
	{
		get { return _volume; }
		set
		{
			_volume = value;
			if (_source != null && _fade == null)
			{
				_source.volume = level(value);
			}
		}
	}

	public void SetClip(AudioClip clip)
	{
		Clip = clip;
	}

	public AudioClip GetClip()
	{
		return Clip;
	}

	public void Play()
	{
		Play(0f);
	}

	/// <summary>
	/// Starts Clip from the beginning, rising from silence to Volume over fadeTime seconds.
	/// </summary>
	public void Play(float fadeTime)
	{
		AudioSource source = claim();
		source.clip = Clip;
		source.Play();
		fade(0f, _volume, fadeTime, false);
	}

	/// <summary>
	/// Plays only when there is a clip and the view is active, since a disabled source cannot play.
	/// </summary>
	public void TryPlay()
	{
		if (Clip != null && isActiveAndEnabled)
		{
			Play();
		}
	}

	/// <summary>
	/// Takes the source back for this sound without starting it: a fade-out under way is cancelled
	/// and the level returns to Volume over fadeTime seconds.
	/// </summary>
	public void ClaimAudioSource(float fadeTime)
	{
		AudioSource source = claim();
		fade(unscaled(source.volume), _volume, fadeTime, false);
	}

	public void FadeIn(float fadeTime)
	{
		claim();
		fade(0f, _volume, fadeTime, false);
	}

	public void Stop()
	{
		Stop(0f);
	}

	/// <summary>
	/// Falls from the current level to silence over fadeTime seconds, then stops.
	/// </summary>
	public void Stop(float fadeTime)
	{
		if (_source == null)
		{
			return;
		}
		fade(unscaled(_source.volume), 0f, fadeTime, true);
	}

	public void Pause()
	{
		if (_source != null)
		{
			_source.Pause();
		}
	}

	public void Unpause()
	{
		if (_source != null)
		{
			_source.UnPause();
		}
	}

	public void SetPitch(float pitch)
	{
		_pitch = pitch;
		if (_source != null)
		{
			_source.pitch = AudioSettings != null ? pitch * AudioSettings.Pitch : pitch;
		}
	}

	/// <summary>
	/// Sets the level heard now and ends any fade; Volume, used by the next Play, is kept.
	/// </summary>
	public void SetVolumeLive(float volume)
	{
		AudioSource source = claim();
		stopFade();
		source.volume = level(volume);
	}

	AudioSource claim()
	{
		if (_source == null)
		{
			_source = GetComponent<AudioSource>();
			if (_source == null)
			{
				_source = gameObject.AddComponent<AudioSource>();
				_source.playOnAwake = false;
			}
		}
		if (AudioSettings != null)
		{
			_source.loop = AudioSettings.Loop;
			_source.spatialBlend = AudioSettings.SpatialBlend;
			_source.outputAudioMixerGroup = AudioSettings.Output;
		}
		SetPitch(_pitch);
		return _source;
	}

	float level(float volume)
	{
		return AudioSettings != null ? volume * AudioSettings.Volume : volume;
	}

	float unscaled(float sourceVolume)
	{
		return AudioSettings != null && AudioSettings.Volume > 0f ? sourceVolume / AudioSettings.Volume : sourceVolume;
	}

	void stopFade()
	{
		if (_fade != null)
		{
			StopCoroutine(_fade);
			_fade = null;
		}
	}

	void fade(float from, float to, float time, bool stopAtEnd)
	{
		stopFade();
		// A fade needs frames to run in; with no time, or on an inactive object, it lands at once.
		if (time <= 0f || !isActiveAndEnabled)
		{
			_source.volume = level(to);
			if (stopAtEnd)
			{
				_source.Stop();
			}
			return;
		}
		_fade = StartCoroutine(fadeCo(from, to, time, stopAtEnd));
	}

	IEnumerator fadeCo(float from, float to, float time, bool stopAtEnd)
	{
		float elapsed = 0f;
		_source.volume = level(from);
		while (elapsed < time)
		{
			yield return null;
			elapsed += Time.deltaTime;
			_source.volume = level(Mathf.Lerp(from, to, elapsed / time));
		}
		if (stopAtEnd)
		{
			_source.Stop();
		}
		_fade = null;
	}
}
