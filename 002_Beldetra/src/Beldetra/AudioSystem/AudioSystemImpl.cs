using System.Collections;
using Calratec.Audio;
using EventToVictoryAudio;
using UnityEngine;

namespace Beldetra.AudioSystem
{
	/// <summary>
	/// Plays the game's music through two AudioSources on the audio module's object, crossfading
	/// from one to the other when the music changes. Made once and kept across scenes; it also
	/// answers the AudioSignals. Time runs unscaled, so the music goes on while the game is paused
	/// unless PauseMusic is sent.
	/// </summary>
	public class AudioSystemImpl : IAudioSystem
	{
		[Inject]
		public AudioSignals TheAudioSignals { get; set; }

		AudioModuleBootstrap _module;
		AudioSource[] _sources;
		int _active;

		AudioPlaylistType _playlist;
		int _clipIndex;
		float _clipTime;

		bool _locked;
		bool _paused;

		float _crossfade = 1f;
		float _crossfadeTime;

		float _sceneVolume = 1f;
		float _sceneFadeFrom;
		float _sceneFadeTo = 1f;
		float _sceneFadeTime;
		float _sceneFadeElapsed;

		[PostConstruct]
		public void OnConstruct()
		{
			var module = new GameObject("AudioModule");
			_module = module.AddComponent<AudioModuleBootstrap>();
			_sources = new[] { module.AddComponent<AudioSource>(), module.AddComponent<AudioSource>() };
			foreach (AudioSource source in _sources)
			{
				source.playOnAwake = false;
				source.volume = 0f;
			}

			TheAudioSignals.PlayMusicTrack.AddListener(PlayMusic);
			TheAudioSignals.LockPlaylist.AddListener(() => _locked = true);
			TheAudioSignals.UnlockPlaylist.AddListener(() => _locked = false);
			TheAudioSignals.PauseMusic.AddListener(pauseMusic);
			TheAudioSignals.UnpauseMusic.AddListener(unpauseMusic);

			_module.StartCoroutine(run());
		}

		/// <summary>
		/// Ignored while the playlist is locked. When the music playing is one of the new clips it
		/// is not restarted; the new playlist carries on from it.
		/// </summary>
		public void PlayMusic(AudioPlaylistType playlist)
		{
			if (_locked || playlist.Clips.Count == 0)
			{
				return;
			}

			AudioClip playing = GetCurrentlyPlaying();
			_playlist = playlist;
			if (playing != null && playlist.Clips.Contains(playing))
			{
				_clipIndex = playlist.Clips.IndexOf(playing);
				return;
			}

			_clipIndex = 0;
			_active = 1 - _active;
			playClip(playlist.Clips[0]);
			_crossfadeTime = playlist.CrossfadeTime;
			_crossfade = 0f;
			update(0f);
		}

		public AudioClip GetCurrentlyPlaying()
		{
			return _playlist != null ? _sources[_active].clip : null;
		}

		public void FadeInMusic(float fadeTime)
		{
			fadeScene(1f, fadeTime);
		}

		public void ExitScene(float fadeTime)
		{
			fadeScene(0f, fadeTime);
		}

		void fadeScene(float to, float fadeTime)
		{
			_sceneFadeFrom = _sceneVolume;
			_sceneFadeTo = to;
			_sceneFadeTime = fadeTime;
			_sceneFadeElapsed = 0f;
			update(0f);
		}

		void pauseMusic()
		{
			_paused = true;
			_crossfade = 1f;
			_sources[1 - _active].Stop();
			_sources[_active].Pause();
		}

		void unpauseMusic()
		{
			_paused = false;
			if (_playlist != null)
			{
				_sources[_active].UnPause();
			}
		}

		void playClip(AudioClip clip)
		{
			AudioSource source = _sources[_active];
			source.clip = clip;
			source.Play();
			_clipTime = 0f;
		}

		IEnumerator run()
		{
			while (true)
			{
				yield return null;
				update(Time.unscaledDeltaTime);
			}
		}

		void update(float deltaTime)
		{
			if (_paused)
			{
				return;
			}

			if (_crossfade < 1f)
			{
				_crossfade = _crossfadeTime > 0f ? Mathf.Clamp01(_crossfade + deltaTime / _crossfadeTime) : 1f;
				if (_crossfade >= 1f)
				{
					_sources[1 - _active].Stop();
				}
			}

			if (_sceneFadeElapsed < _sceneFadeTime)
			{
				_sceneFadeElapsed += deltaTime;
				_sceneVolume = Mathf.Lerp(_sceneFadeFrom, _sceneFadeTo, _sceneFadeElapsed / _sceneFadeTime);
			}
			else
			{
				_sceneVolume = _sceneFadeTo;
			}

			_sources[_active].volume = _crossfade * _sceneVolume;
			_sources[1 - _active].volume = (1f - _crossfade) * _sceneVolume;

			AudioClip clip = _sources[_active].clip;
			if (_playlist == null || clip == null || clip.length <= 0f)
			{
				return;
			}
			_clipTime += deltaTime;
			if (_clipTime >= clip.length)
			{
				nextClip();
			}
		}

		/// <summary>
		/// After the last clip the playlist starts again when it loops, else the music ends.
		/// </summary>
		void nextClip()
		{
			_clipIndex++;
			if (_clipIndex >= _playlist.Clips.Count)
			{
				if (!_playlist.Loop)
				{
					_sources[_active].Stop();
					_playlist = null;
					return;
				}
				_clipIndex = 0;
			}
			playClip(_playlist.Clips[_clipIndex]);
		}
	}
}
