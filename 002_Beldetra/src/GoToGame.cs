/*
 * On a pause-button press before the GUI animator's Loaded flag is set, it triggers the Start
 * animation, begins loading the InsideImperialise level and fades the music out over three
 * seconds. A press after the flag is set calls LoadMainScene instead.
 */
using UnityEngine;
using System.Collections;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using strange.extensions.context.impl;
using Calratec;
using Beldetra.Loader;
using Beldetra.Common;

public class GoToGame : View
{
	[Inject]
	public ISceneLoader TheLevelLoader { get; set; }

	public AudioSource music;

	public Animator guiAnimator;

	private float transitionTime = 0;

	/// <summary>
	/// The flag lives in the GUI animator's Loaded bool, so the animation and this code read the
	/// same state.
	/// </summary>
	bool Loaded {
		get { return guiAnimator.GetBool ("Loaded"); }
		set { guiAnimator.SetBool ("Loaded", value); }
	}

	void StartPress ()
	{
		guiAnimator.SetTrigger ("Start");
	}

	void Update ()
	{
		if (GetKeyDown (Inputs.PAUSE_BUTTON)) {
			if (Loaded) {
				LoadMainScene ();
			} else {
				StartLoadMainScene ();
			}
		} 
	}

	private void StartLoadMainScene ()
	{
		StartPress ();
		TheLevelLoader.Load (Levels.InsideImperialise);
		StartCoroutine (StopMusic (3.0f));
	}

	private IEnumerator StopMusic (float maxTime)
	{
		transitionTime += Time.deltaTime;
		while (transitionTime < maxTime) {
			transitionTime += Time.deltaTime;
			float percComplete = transitionTime / maxTime;
			// Volume falls in a straight line; with maxTime 3 and 1.5 seconds elapsed it is 1 -
			// 0.5 = 0.5.
			music.volume = 1.0f - (1.0f * percComplete);
			yield return null;
		}
		music.Stop ();
	}

	private void LoadMainScene ()
	{
	}

	private void MainSceneLoaded ()
	{
		Loaded = true;
	}

	private bool GetKeyDown (Inputs beldetraInput)
	{
		return false;
	}
}
