/*
 * Title-screen view: StartToIntro wraps toIntroMusic in a one-clip, non-looping playlist and hands
 * it to the injected audio system, and OnStartFlash makes the white-flash fader visible.
 */
using UnityEngine;
using Calratec;
using strange.extensions.mediation.impl;
using Calratec.Audio;
using Calratec.InputManager.GUI;
using Beldetra;

public class Planets : View
{
    public CanvasGroupFader WhiteFlash;

    [Inject]
    public ISceneLoader TheLevelLoader { get; set; }

    [Inject]
    public LoadingIconSignals LoadingSignals { get; set; }

	public AudioClip toIntroMusic;

	[Inject]
	public IAudioSystem AudioSystem { get; set; }

	public Animator menu;
	
	public void StartToIntro()
	{

		AudioPlaylistType playlist = new AudioPlaylistType();
		playlist.Clips.Add(toIntroMusic);
		playlist.Loop = false;
		
		AudioSystem.PlayMusic(playlist);
	}

	public void OnStartFlash()
	{
		WhiteFlash.Visible = true;
	}


	public void OnTransition()
	{
		
	}
}
