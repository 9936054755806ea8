/// <summary>
/// A sound effect as an audio zone drives it: played or stopped with a fade, or only made ready.
/// </summary>
public interface ISFX
{
	void Play(float fadeTime);

	void Stop(float fadeTime);

	void ClaimAudioSource(float fadeTime);
}
