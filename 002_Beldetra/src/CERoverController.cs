/*
 * Runs the opening of the rover minigame for the character holding the controller. On construction
 * it hooks rover and dialogue signals, zeroes the head-look weight and starts looping music, and
 * Start plays the controller-initialise animation. After one second, Update fires the RC trigger
 * and the pre-rover cutscene. The first rover move after that stops all dialogue, raises the
 * head-look weight toward 1 and plays the rover-moved dialogue.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using strange.extensions.mediation.impl;
using Beldetra.Common;
using strange.extensions.signal.impl;
using Calratec.Audio;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using Beldetra.Player;

public class CERoverController : View
{
	#region Signals

	[Inject]
	public IDialogueModel DialogueModel { get; set; }

	[Inject]
	public RoverMinigameSignals TheRoverSignals { get; set; }

	[Inject]
	public DialogueSignalNodeSignals DialogueSignals { get; set; }

	[Inject]
	public IAudioSystem AudioSystem { get; set; }

	#endregion

	private SignalHandler _signalHandler = new SignalHandler();
	private FloatLerp LookIkLerp = new FloatLerp(0, 0, 0);

	public AudioClip Music;

	public Animator Controller;

	public CEHeadRotation HeadRotation;

	private float timeSinceStartOfScene;

	[PostConstruct]
	public void OnConstruct()
	{
		_signalHandler = new SignalHandler();
		_signalHandler.AddActionToSignal(RoverMoved, TheRoverSignals.RoverMoved);
		_signalHandler.AddActionToSignal<Action> (RoverGotControl, DialogueSignals.GiveRoverControl);

		HeadRotation.Weight = 0.0f;

		var type = new AudioPlaylistType { Loop = true, CrossfadeTime = 0.5f };
		type.Clips.Add(Music);
		AudioSystem.PlayMusic(type);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		if (_signalHandler != null) {
			_signalHandler.RemoveAll();
		}
	}

	private void RoverMoved()
	{
		// Once started is set, time has stopped growing at about one second, so the 0.5 check
		// always passes here. RemoveAll makes this branch run only once, and it also drops the
		// GiveRoverControl hook.
		if (started && time > 0.5f) {
			_signalHandler.RemoveAll();
			LookIkLerp = new FloatLerp(HeadRotation.Weight, 1f, 0.3f);
			DialogueModel.ForceStopAllDialogue();
			Finder.FindMe<RoverMovedDialogue>().Play();
		}
	}

	private Animator _animator;

	void Start()
	{
		_animator = GetComponent<Animator>();
		_animator.SetFloat("Speed", 0f);
		_animator.Play("UseRcInitialise");
	}

	private void RoverGotControl(Action callback)
	{
		LookIkLerp = new FloatLerp(HeadRotation.Weight, 1f, 0.3f);
	}

	private IEnumerator _tryStartNextDialogue;

	private const float StartDialogueTime = 1f;
	private float time;

	void Update()
	{
		//Update the look IK
		HeadRotation.Weight = LookIkLerp.GetValue(Time.deltaTime);

		//Update the startup dialogue coroutine
		if (_tryStartNextDialogue != null) {
			_tryStartNextDialogue.MoveNext();
		}

		if (!started) {
			// At 60 fps, about 60 frames of deltaTime accumulate past StartDialogueTime before the
			// cutscene starts.
			if (time < StartDialogueTime) {
				time += Time.deltaTime;
			} else {

				started = true;

				Controller.ResetTrigger("RC");
				Controller.SetTrigger("RC");

				Finder.FindMe<PreRoverCutscene>().Play();
			}
		}
	}

	private bool started = false;
}
