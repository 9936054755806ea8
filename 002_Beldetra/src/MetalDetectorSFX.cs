/*
 * Plays the metal or no-metal clip by setting Clip and then playing it.
 */
using UnityEngine;

public class MetalDetectorSFX  : SFXView
{
    public AudioClip NoMetal;
    public AudioClip Metal;

    public void PlayNoMetal()
    {
        Clip = NoMetal;
        Play();
    }

    public void PlayMetal()
    {
        Clip = Metal;
        Play();
    }
}
