using strange.extensions.signal.impl;

namespace Calratec.Audio
{
	/// <summary>
	/// Music requests that views dispatch to the audio system. While the playlist is locked, other
	/// music requests are ignored, so a scene's own music is not replaced.
	/// </summary>
	public class AudioSignals
	{
		public Signal<AudioPlaylistType> PlayMusicTrack = new Signal<AudioPlaylistType>();
		public Signal LockPlaylist = new Signal();
		public Signal UnlockPlaylist = new Signal();
		public Signal PauseMusic = new Signal();
		public Signal UnpauseMusic = new Signal();
	}
}
