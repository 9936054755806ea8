using UnityEngine;

namespace Calratec.Audio
{
	/// <summary>
	/// The game's music player, kept across scenes.
	/// </summary>
	public interface IAudioSystem
	{
		void PlayMusic(AudioPlaylistType playlist);

		/// <summary>
		/// The clip of the music now playing, or null when none is.
		/// </summary>
		AudioClip GetCurrentlyPlaying();

		/// <summary>
		/// Fades the music up to full over fadeTime seconds, as a scene starts.
		/// </summary>
		void FadeInMusic(float fadeTime);

		/// <summary>
		/// Fades the music down to silence over fadeTime seconds as a scene is left; it keeps
		/// playing, so the next scene can fade it back in or choose other music.
		/// </summary>
		void ExitScene(float fadeTime);
	}
}
