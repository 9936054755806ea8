/*
 * Once injection is complete, plays the clips set in the inspector as a single non-looping
 * playlist with a 0.1 second crossfade.
 */
using Calratec.Audio;
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using UnityEngine;

public class IntroMusic : View
{
    [Inject]
    public IAudioSystem AudioSystem { get; set; }

    public List<AudioClip> MusicClips;

    [PostConstruct]
    public void OnConstruct()
    {
        AudioSystem.PlayMusic(new AudioPlaylistType
        {
            Clips = MusicClips,
            Loop = false,
            CrossfadeTime = 0.1f
        });
    }
}
