/*
 * Drives the title screen. Intro music starts on construction, and the animation stays frozen
 * until OBBLoadingComplete is called. Update then warms the shaders once, starts loading the Intro
 * level at a chosen point in the animation, and activates the level near the animation's end once
 * the saving GUI is idle.
 */
using System.Collections.Generic;
using Calratec;
using Calratec.Audio;
using Beldetra.InteractionWheel;
using Beldetra.Loader;
using UnityEngine;

public class InitialiseTitleScreen : strange.extensions.mediation.impl.View
{
	[Range(0, 1)]
	public float StartLoadNormalisedTime;

	[Inject]
	public ISceneLoader SceneLoader { get; set; }

	[Inject]
	public IAudioSystem AudioSystem { get; set; }

	public List<AudioClip> IntroMusic;

	private Animator _animator;


	[PostConstruct]
	public void OnConstruct()
	{
		_animator = GetComponent<Animator>();
		AudioSystem.PlayMusic(new AudioPlaylistType {Clips = IntroMusic, Loop = true, CrossfadeTime = 0.1f});
	}

	void Start()
	{
		_animator.speed = 0;
	}

	[Inject]
	public SavingGUI TheSavingGui { get; set; }

	private bool _shadersLoaded;
	private bool _loadingStarted;
	private bool _activated;
	float time;
	float shaderLoadTime = 0.2f;
	/// <summary>
	/// The else-if chain runs at most one stage per frame, in order: shader warmup, then the load
	/// start, then activation.
	/// </summary>
	void Update()
	{
		if (!_obbLoaded) return;
		if (!_shadersLoaded)
		{
			// time starts at 0, so this branch runs on the first frame, and the flag set inside it
			// limits the warmup to once.
			if (time < shaderLoadTime)
			{
				time += Time.deltaTime;
				Shader.WarmupAllShaders();
				_shadersLoaded = true;
			}
		}
		else

			if (!_loadingStarted)
		{
			var currentAnimatorStateInfo = _animator.GetCurrentAnimatorStateInfo(0);
			// With StartLoadNormalisedTime set to 0.5, loading begins once the layer-0 state is
			// past halfway.
			if (currentAnimatorStateInfo.normalizedTime > StartLoadNormalisedTime)
			{
				TheSavingGui.ActivateSavingSystem();
				SceneLoader.Load(new LoadingOptions(Levels.Intro) { FadeOutWhenLoading = false, FadeOutWhenActivating = true, ShowLoadingText = false, WaitForActivateCommand = true, ConfirmActivation = true, UnloadFirstOnMobile = false });
				_loadingStarted = true;
			}
		}
		else if (_loadingStarted && !_activated)
		{
			var currentAnimatorStateInfo = _animator.GetCurrentAnimatorStateInfo(0);
			if (currentAnimatorStateInfo.normalizedTime > 0.95f && !TheSavingGui.IsBusy)
			{
				_activated = true;
				SceneLoader.SetTransitionColor(Color.black);
				SceneLoader.ActivateLevel();
			}
		}
	}

	private bool _obbLoaded = false;
	public void OBBLoadingComplete()
	{
		_obbLoaded = true;
		_animator.speed = 1;
	}
}
