/*
 * Runs the player's side of being shot at. Entering the trigger or interacting with Antoine walks
 * the player to EnglishDestination and disables Antoine's colliders. It then dispatches
 * StartGetShotAt, waits five seconds and retreats. Retreat re-enables the colliders, restores the
 * main camera, dispatches EndGetShotAt and walks the player to RetreatPosition. MoveForward
 * instead walks to the flagpole and hands control to the AI. Each sequence clears the job manager
 * first, so a new sequence replaces a running one.
 */
using Calratec;
using Beldetra.Player.Move;
using Beldetra.Refactored;
using System.Collections;
using UnityEngine;
using System;
using Assets.Beldetra.IoC.Cinema.Common;
using strange.extensions.mediation.impl;

public class AntoineShootRegion : View
{
	public Transform EnglishDestination;
	public Transform RetreatPosition;
	public Transform MoveForwardPosition;

	[Inject]
	public AntoineItem Antoine { get; set; }
	[Inject]
	public PlayerJobManager TheJobManager { get; set; }
	[Inject]
	public PlayerSignals ThePlayerSignals { get; set; }

	[Inject]
	public FrenchEncounterSignals TheFrenchEncounterSignals { get; set; }

	[Inject]
	public LerpCurrentCamera LerpCurrentCameraSignal { get; set; }
	[Inject]
	public InteractionWheelSignals IWheelSignals { get; set; }
	[Inject]
	public IPlayerMoveMono Player { get; set; }
	[Inject]
	public FlagpoleItem Flagpole { get; set; }
	[Inject]
	public AledStateController TheAledStateController { get; set; }

	private bool isDistracted;
	private float t;
	private const float WaitTime = 5;

	[PostConstruct]
	public void OnConstruct()
	{
		TheFrenchEncounterSignals.Retreat.AddListener(Retreat);
		TheFrenchEncounterSignals.MoveForward.AddListener(MoveForward);
		TheFrenchEncounterSignals.PositionPlayer.AddListener(PositionPlayer);
		TheFrenchEncounterSignals.InteractAntoine.AddListener(TriggerShotAt);
		TheFrenchEncounterSignals.AntoineDistracted.AddListener(OnDistracted);
		// Catches a distracted state restored before this view was built, when the signal has
		// already fired.
		if (Antoine.IsDistracted())
		{
			OnDistracted();
		}
	}
	protected override void OnDestroy()
	{
		base.OnDestroy();
		TheFrenchEncounterSignals.Retreat.RemoveListener(Retreat);
		TheFrenchEncounterSignals.MoveForward.RemoveListener(MoveForward);
		TheFrenchEncounterSignals.PositionPlayer.RemoveListener(PositionPlayer);
		TheFrenchEncounterSignals.InteractAntoine.RemoveListener(TriggerShotAt);
		TheFrenchEncounterSignals.AntoineDistracted.RemoveListener(OnDistracted);
	}

	void OnDistracted()
	{
		isDistracted = true;
	}

	public void OnTriggerEnter(Collider collider)
	{
		// Only an object tagged Player counts, and only while the player can be interrupted. Once
		// Antoine is distracted the trigger does nothing.
		if (!isDistracted && collider.tag.Equals("Player") && Player.CanBeInterrupted )
		{
			IWheelSignals.SetState.Dispatch(InteractionWheelState.Closed);
			TriggerShotAt();
		}
	}

	private void TriggerShotAt()
	{
		PositionPlayer(OnPositionReached);
	}

	private void PositionPlayer(Action onPositionReached)
	{
		TheJobManager.ClearJob();
		// Steps run in order: walk, auto-position, disable Antoine's colliders, apply root motion,
		// then the caller's callback.
		TheJobManager += ThePlayerSignals.AutoMoveTask(EnglishDestination);
		TheJobManager += ThePlayerSignals.AutoPositionTask();
		TheJobManager += () =>
		{
			Antoine.ItemCollider.enabled = false;
			Antoine.MouseCollider.enabled = false;
		};
		TheJobManager += Player.ApplyRootMotion;
		TheJobManager += onPositionReached;

		TheJobManager.StartJob();
	}

	private void WaitAndRetreat()
	{
		TheJobManager.ClearJob();
		TheJobManager += WaitForShots();
		TheJobManager += Retreat;

		TheJobManager.StartJob();
	}

	private void Retreat()
	{
		TheJobManager.ClearJob();
		TheJobManager += () =>
		{
			Antoine.ItemCollider.enabled = true;
			Antoine.MouseCollider.enabled = true;
			LerpCurrentCameraSignal.Dispatch(Camera.main);
			TheFrenchEncounterSignals.EndGetShotAt.Dispatch();
		};
		TheJobManager += ThePlayerSignals.AutoMoveTask(RetreatPosition);
		TheJobManager += OnFinished;

		TheJobManager.StartJob();

	}

	private void MoveForward()
	{
		TheJobManager.ClearJob();
		TheJobManager += ThePlayerSignals.AutoMoveTask(Flagpole.Destination);
		TheJobManager += ThePlayerSignals.AutoPositionTask();
		TheJobManager += () =>
		{
			TheFrenchEncounterSignals.EndGetShotAt.Dispatch();
			};
		TheJobManager += OnFinished;
		// Runs after OnFinished has returned the player to normal movement.
		TheJobManager += () =>
		{
			Flagpole.OnLook();
			TheAledStateController.ToAiControl();
		};
		TheJobManager.StartJob();

	}

	/// <summary>
	/// Counts frame time up to WaitTime, so this job step lasts about five seconds.
	/// </summary>
	private IEnumerator WaitForShots()
	{
		t = 0;
		while (t < WaitTime)
		{
			t += Time.deltaTime;
			yield return null;
		}
	}

	private void OnPositionReached()
	{
		// Order: shooting begins, the reclining dialogue may play, then the wait-and-retreat job
		// replaces the positioning job.
		TheFrenchEncounterSignals.StartGetShotAt.Dispatch();
		Antoine.ShootRegionEntered();
		WaitAndRetreat();
	}

	private void OnFinished()
	{
		ThePlayerSignals.ApplyRootMotionAndReturnToNormal.Dispatch();
	}
}
