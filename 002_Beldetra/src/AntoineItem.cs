/*
 * Drives Antoine through the encounter. Interacting or talking dispatches InteractAntoine, then
 * waits for EndGetShotAt before playing the matching follow-up dialogue, and holds it back until
 * any running dialogue completes. SpecialState records the stage: first encounter, reclining or
 * distracted. SetFromSpecialSave restores it, and SetRecline and SetDistracted set it. Init builds
 * the animator state machine, binds the shooting and exit animation handlers and hooks the gun
 * sounds; OnDestroy removes those hooks. Each update ticks the state machine and hides Antoine
 * once he is distracted.
 */
using Calratec;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using static Beldetra.Common.StateMachine;
using Beldetra.Common;
using Beldetra.ItemCollector;
using Beldetra.Player.Move;
using strange.extensions.signal.impl;
using UnityEngine;
using Signal = strange.extensions.signal.impl.Signal;

public class AntoineItem : InteractiveItem
{
	public AnimatorMachine TheAnimatorMachine;
	private WineglassId _wineglass;
	private bool _reachedDestination;

	public AntoineShootAE ShootTooCloseAE = new AntoineShootAE();
	public AntoineShootAE ShootCheeseAE = new AntoineShootAE();
	public AntoineShootRockAE ShootRockAE = new AntoineShootRockAE();
	private readonly AntoineExitAE _exitAE = new AntoineExitAE();
	public AntoineSurfaceACAnimatorSignals TheAnimatorSignals = new AntoineSurfaceACAnimatorSignals();

	public AntoineItem()
	{
		OnInteraction = () =>
		{
			TheFrenchEncounterSignals.InteractAntoine.Dispatch();
			// OnInteractRetreat removes this listener itself, so the follow-up plays once per
			// interaction.
			TheFrenchEncounterSignals.EndGetShotAt.AddListener(OnInteractRetreat);
		};
		OnTalking = () =>
		{
			TheFrenchEncounterSignals.InteractAntoine.Dispatch();
			TheFrenchEncounterSignals.EndGetShotAt.AddListener(OnTalkRetreat);
		};
	}

	[Inject]
	public IDialogueModel DialogueModel { get;set; }
	[Inject]
	public DialogSignals DialogueSignals { get; set; }
	[Inject]
	public FrenchEncounterSignals TheFrenchEncounterSignals { get; set; }
	[Inject]
	public PlayerItemCollectorSignals ItemCollectorSignals { get; set; }
	[Inject]
	public PierreItem Pierre { get; set; }

	private Transform LeftHand => ((AntoineItemId) TheId).LeftHand;

	private Transform ExitDestination => ((AntoineItemId) TheId).ExitDestination;

	private Transform Antoine => ((AntoineItemId) TheId).Antoine;

	private Transform EncounterPosition => ((AntoineItemId) TheId).EncounterPosition;

	private Transform ChaiseLounge => ((AntoineItemId) TheId).ChaiseLounge;

	private DTOwner ShootDialogue => ((AntoineItemId) TheId).ShootDialogue;
	private DTOwner InteractDialogue => ((AntoineItemId) TheId).AfterInteract;
	private DTOwner TalkDialogue => ((AntoineItemId) TheId).AfterTalk;

	public AntoineMover Mover => ((AntoineItemId) TheId).Mover;
	/// <summary>
	/// Looked up on first use and cached.
	/// </summary>
	private WineglassId Wineglass
	{
		get
		{
			if (_wineglass == null)
			{
				_wineglass = Beldetra.Common.Finder.FindId<WineglassId>();
			}

			return _wineglass;
		}
	}
	private void OnInteractRetreat()
	{
		TheFrenchEncounterSignals.EndGetShotAt.RemoveListener(OnInteractRetreat);
		if (DialogueModel.IsPlaying)
		{
			// A dialogue is already running, so this one waits for it to finish.
			DialogueSignals.DialogFinished.AddListener(OnInteractDialogueFinished);
		}
		else
		{
			InteractDialogue.Play();
		}
	}

	private void OnInteractDialogueFinished(DialogueEndData obj)
	{
		// An incomplete ending leaves the listener attached, so the dialogue plays after the next
		// completed one.
		if (obj.complete)
		{
			DialogueSignals.DialogFinished.RemoveListener(OnInteractDialogueFinished);
			InteractDialogue.Play();
		}
	}

	private void OnTalkRetreat()
	{
		TheFrenchEncounterSignals.EndGetShotAt.RemoveListener(OnTalkRetreat);
		if (DialogueModel.IsPlaying)
		{
			DialogueSignals.DialogFinished.AddListener(OnTalkDialogueFinished);
		}
		else
		{
			TalkDialogue.Play();
		}
	}

	private void OnTalkDialogueFinished(DialogueEndData obj)
	{
		if (obj.complete)
		{
			DialogueSignals.DialogFinished.RemoveListener(OnTalkDialogueFinished);
			TalkDialogue.Play();
		}
	}

	public override void SetFromSpecialSave(int saveItemState)
	{
		SpecialState = saveItemState;

		// FirstEncounter only stores the value and changes nothing in the scene.
		if ((AntoineItemId.SpecialStates) SpecialState == AntoineItemId.SpecialStates.Recline)
		{
			SetRecline();
		}
		else if ((AntoineItemId.SpecialStates)SpecialState == AntoineItemId.SpecialStates.Distracted)
		{
			SetDistracted();
		}

	}
	public void StartFirstEncounter()
	{
		Antoine.gameObject.SetActive(true);
		Antoine.transform.position = EncounterPosition.position;
		Antoine.transform.rotation = EncounterPosition.rotation;
	}
	public void SetRecline()
	{
		SpecialState = (int)AntoineItemId.SpecialStates.Recline;
		Antoine.gameObject.SetActive(true);
		Antoine.transform.position = ChaiseLounge.position;
		Antoine.transform.rotation = ChaiseLounge.rotation;
		// Parents the wineglass to the left hand at zero offset, flipped 180 degrees about x.
		Wineglass.transform.parent = LeftHand;
		Wineglass.transform.localPosition = Vector3.zero;
		Wineglass.transform.localEulerAngles = new Vector3(180f, 0, 0);
		GetAnimator().Play("recline");
	}

	public void ReturnWineglass()
	{
		Wineglass.Return();
	}
	public void SetDistracted()
	{
		SpecialState = (int)AntoineItemId.SpecialStates.Distracted;
		MouseCollider.enabled = false;
		// This flag makes OnUpdate deactivate the Id's object on the next update.
		_reachedDestination = true;
		TheFrenchEncounterSignals.AntoineDistracted.Dispatch();
	}

	public bool IsDistracted()
	{
		return SpecialState == (int) AntoineItemId.SpecialStates.Distracted;
	}

	public void ExitScene()
	{
		// On arrival, OnExit marks Antoine distracted, which hides him.
		Mover.SetDestination(ExitDestination, OnExit);
		Pierre.Exit();
	}

	public void OnExit()
	{
		SetDistracted();
	}

	public void Init()
	{
		// Each shooting handler gets its own animator state from the shared signals object.
		TheAnimatorMachine = new AnimatorMachine(GetAnimator(), TheAnimatorSignals.GetStateList());

		ShootTooCloseAE.Setup(TheAnimatorSignals.Shoot_Shoot, GetAnimator());
		ShootCheeseAE.Setup(TheAnimatorSignals.Shoot_ShootCheese, GetAnimator());
		ShootRockAE.Setup(TheAnimatorSignals.Shoot_ShootRock, GetAnimator());
		_exitAE.Setup(this, TheAnimatorSignals.Exit_Exit, GetAnimator());

		ShootTooCloseAE.ShootSignal.AddListener(ShootSFX);
		ShootRockAE.ShootSignal.AddListener(ShootSFX);
		ShootRockAE.FirstShotSignal.AddListener(ShootSFX);
		ShootCheeseAE.ShootSignal.AddListener(ShootCheeseSFX);

		// When the exit state's exit signal fires, Antoine walks to ExitDestination and Pierre
		// exits too.
		TheAnimatorSignals.Exit_Exit.OnExit.AddListener(ExitScene);
	}

	public void OnDestroy()
	{
		ShootTooCloseAE.ShootSignal.RemoveListener(ShootSFX);
		ShootRockAE.ShootSignal.RemoveListener(ShootSFX);
		ShootRockAE.FirstShotSignal.RemoveListener(ShootSFX);
		ShootCheeseAE.ShootSignal.RemoveListener(ShootCheeseSFX);
		TheAnimatorSignals.Exit_Exit.OnExit.RemoveListener(ExitScene);
	}

	void ShootSFX()
	{
		((AntoineItemId) TheId).GunshotSFX.Play();
	}
	void ShootCheeseSFX()
	{
		((AntoineItemId) TheId).CheeseSFX.Play();
	}
	public void ShootRegionEntered()
	{
		// The shoot dialogue plays only while Antoine is reclining.
		if (SpecialState == (int) AntoineItemId.SpecialStates.Recline)
		{
			ShootDialogue.Play();
		}
	}

	public override void OnUpdate()
	{
		base.OnUpdate();
		if (TheAnimatorMachine != null)
		{
			TheAnimatorMachine.Update();
		}

		if (TheId.gameObject.activeInHierarchy && _reachedDestination)
		{
			TheId.gameObject.SetActive(false);
		}
	}

	public override void OnLateUpdate()
	{
		base.OnLateUpdate();
		if (TheAnimatorMachine != null)
		{
			TheAnimatorMachine.LateUpdate();
		}
	}
}
