/*
 * Drives a washing machine whose saved SpecialState is a bit set of rock, washing liquid and
 * destroyed flags. It also keeps an unsaved on/off flag and whether the player is inside the ship.
 * Using a rock or washing liquid while the machine is on only plays dialogue. While it is off, the
 * player walks over and an animation-event handler opens the door, removes the item, closes it and
 * turns the stop switch on. Restarting with a rock inside destroys the machine and dispatches a
 * signal that the smoke view listens for. Ship entry and exit toggle the object and its sound
 * loops.
 */
using System;
using System.Collections.Generic;
using Calratec.DialogueTrees;
using Calratec.Extensions;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;
using Beldetra.Story.Model;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;
using UnityEngine.AI;

[ItemFactoryLinkUp(typeof(WashingMachineItem), typeof(WashingMachineFactory), false)]
public class WashingMachineItemId : GenericItemId<WashingMachineItem>
{
	/// <summary>
	/// The flags are OR-ed into the item's SpecialState; for example, rock plus liquid gives 3, and
	/// destruction adds 4 to give 7.
	/// </summary>
	[Flags]
	public enum WashingMachineState
	{
		Empty = 0,
		HasRock = 1,
		HasWashyLiquid = 2,
		Destroyed = 4
	}

	/// <summary>
	/// Dialogue trees and scene references are assigned on this Id. WashingMachineItem reads each
	/// one through a property that casts TheId to this type, so TheId must be a
	/// WashingMachineItemId.
	/// </summary>
	public DTOwner RockOnWashingMachineOn;

	public DTOwner WashyLiquidOnWashingMachineOn;

	public DTOwner RockOnWashingMachineOff;

	public DTOwner WashyLiquidOnWashingMachineOff;

	public DTOwner OffDialogue;

	public DTOwner OffDialogueInteract;

	public DTOwner ReactivateDialogue;

	public DTOwner DestoryedDialogue;

	public WashingMachineSFX WashingMachineSFX;

	public WashingMachineObstacle NavObstacle;

	public GameObject ClosedParticles;

	public GameObject OpenParticles;

	public List<GameObject> Sparks = new List<GameObject>();

}
public class WashingMachineFactory : IItemFactory
{
	private readonly WashingMachineItem _item;

	public WashingMachineFactory()
	{
	}

	public WashingMachineFactory(WashingMachineItem item)
	{
		this._item = item;
	}

	public IBeldetraItem Item
	{
		get
		{
			return this._item;
		}
	}

	public void Make()
	{
		new ItemFactory(this._item).MakeStandardItem();
		this._item.TriggerName = string.Empty;
		this._item.DisplayName = "Washing Machine";
	}

	public void MakePostItems()
	{
	}

	public void MakePostLoad()
	{
	}
}
public class WashingMachineItem : InteractiveItem
{

	private bool _shipEntered;

	private SignalHandler _signalHandler;

	public Signal WashingMachineDestoryed = new Signal();
	
	private bool _on = true;

	public WashingMachineItem()
	{
		this.OnInteraction = delegate()
		{
			new ItemJobs(this).InteractJob(delegate
			{
				// A destroyed or switched-off machine always answers with the off dialogue;
				// otherwise the item's own dialogue plays if there is one.
				if (this.IsDestroyed || !this._on)
				{
					this.OffDialogueInteract.Play();
				}
				else if (this.Dialogue != null)
				{
					this.Dialogue.PlayInteract();
				}
			}, false);
		};
		this.OnExamination = delegate()
		{
			new ItemJobs(this).InteractJob(delegate
			{
				if (this.IsDestroyed || !this._on)
				{
					this.OffDialogue.Play();
				}
				else if (this.Dialogue != null)
				{
					this.Dialogue.PlayExamine();
				}
			}, false);
		};
	}

	private DTOwner RockOnWashingMachineOn
	{
		get
		{
			return ((WashingMachineItemId)TheId).RockOnWashingMachineOn;
		}
	}

	private DTOwner WashyLiquidOnWashingMachine
	{
		get
		{
			return ((WashingMachineItemId)TheId).WashyLiquidOnWashingMachineOn;
		}
	}

	private DTOwner WashyLiquidOnWashingMachineOff
	{
		get
		{
			return ((WashingMachineItemId)TheId).WashyLiquidOnWashingMachineOff;
		}
	}

	private DTOwner RockOnWashingMachineOff
	{
		get
		{
			return ((WashingMachineItemId)TheId).RockOnWashingMachineOff;
		}
	}

	private DTOwner OffDialogueInteract
	{
		get
		{
			return ((WashingMachineItemId)TheId).OffDialogueInteract;
		}
	}

	private DTOwner ReactivateDialogue
	{
		get
		{
			return ((WashingMachineItemId)TheId).ReactivateDialogue;
		}
	}

	private DTOwner OffDialogue
	{
		get
		{
			return ((WashingMachineItemId)TheId).OffDialogue;
		}
	}

	private DTOwner DestoryedDialogue
	{
		get
		{
			return ((WashingMachineItemId)TheId).DestoryedDialogue;
		}
	}

	private WashingMachineSFX WashingMachineSFX
	{
		get
		{
			return ((WashingMachineItemId)TheId).WashingMachineSFX;
		}
	}

	private WashingMachineObstacle NavObstacle
	{
		get
		{
			return ((WashingMachineItemId)TheId).NavObstacle;
		}
	}

	private GameObject ClosedParticles
	{
		get
		{
			return ((WashingMachineItemId)TheId).ClosedParticles;
		}
	}

	private GameObject OpenParticles
	{
		get
		{
			return ((WashingMachineItemId)TheId).OpenParticles;
		}
	}

	private List<GameObject> Sparks
	{
		get
		{
			return ((WashingMachineItemId)TheId).Sparks;
		}
	}

	[Inject]
	public Beldetra.Achievements.IAchievementManager AchievementManager { get; set; }

	[Inject]
	public RockOnWashingMachine RockUsedAE { get; set; }

	[Inject]
	public WashyLiquidOnWashingMachine WashyLiquidUsedAE { get; set; }

	[Inject]
	public PlayerTaskGenerator ThePlayerTaskGenerator { get; set; }

	[Inject]
	public FlagpoleItem Flagpole { get; set; }

	[Inject]
	public FrenchEncounterSignals FrenchEncounterSignals { get; set; }

	[PostConstruct]
	public void OnConstruct()
	{
		// This runs after injection, when FrenchEncounterSignals is already set.
		this._signalHandler = new SignalHandler();
		this._signalHandler.AddActionToSignal(OnShipEntered, FrenchEncounterSignals.EnterFrenchShip);
		this._signalHandler.AddActionToSignal(OnShipExit, FrenchEncounterSignals.ExitFrenchShip);
	}

	/// <summary>
	/// On entering the ship, the object is shown and the sound matches the state. Destroyed jumps
	/// instantly to the dead pose, which dispatches the destroyed signal again; on plays the
	/// running loop; off plays the off loop.
	/// </summary>
	private void OnShipEntered()
	{
		this.TheId.gameObject.SetActive(true);
		this._shipEntered = true;
		if (this.IsDestroyed)
		{
			this.SetDestroyed(true);
		}
		else if (this._on)
		{
			this.WashingMachineSFX.TurnOn(true);
		}
		else
		{
			this.WashingMachineSFX.OffLoopSFX.Play();
		}
	}

	private void OnShipExit()
	{
		this.TheId.gameObject.SetActive(false);
		this._shipEntered = false;
		this.WashingMachineSFX.ExitShip();
	}

	/// <summary>
	/// Restores the flags directly, and a destroyed machine jumps to its dead pose without the kill
	/// sound.
	/// </summary>
	public override void SetFromSpecialSave(int saveItemState)
	{
		this.SpecialState = saveItemState;
		if (this.IsDestroyed)
		{
			this.SetDestroyed(true);
		}
	}

	private bool HasRock
	{
		get
		{
			return ((WashingMachineItemId.WashingMachineState)this.SpecialState).HasFlag(WashingMachineItemId.WashingMachineState.HasRock);
		}
	}

	private bool HasWashyLiquid
	{
		get
		{
			return ((WashingMachineItemId.WashingMachineState)this.SpecialState).HasFlag(WashingMachineItemId.WashingMachineState.HasWashyLiquid);
		}
	}

	public bool IsDestroyed
	{
		get
		{
			return ((WashingMachineItemId.WashingMachineState)this.SpecialState).HasFlag(WashingMachineItemId.WashingMachineState.Destroyed);
		}
	}

	public void UsedWithRock(RockItem rock)
	{
		// When the machine is on, only dialogue plays. When off, the handler is bound to this rock
		// and machine, and the job is replaced by a walk to Destination followed by setting
		// HasRock and firing Open.
		if (this._on)
		{
			this.RockOnWashingMachineOn.Play();
		}
		else
		{
			this.RockUsedAE.Rock = rock;
			this.RockUsedAE.WashingMachine = this;
			this.RockUsedAE.Init();
			this.TheJobManager.ClearJob();
			this.TheJobManager += this.ThePlayerTaskGenerator.AutoMoveAndPosition(Destination);
			this.TheJobManager.AddToJob(delegate
			{
				this.SpecialState |= 1;
				// Resetting before setting clears any Open trigger still pending, so only one is
				// queued.
				this.GetAnimator().ResetTrigger("Open");
				this.GetAnimator().SetTrigger("Open");
				this.RockOnWashingMachineOff.Play();
			});
			this.TheJobManager.StartJob();
		}
	}

	public void UsedWithFairyLiquid(WashyLiquid washyLiquid)
	{
		// Destroyed takes precedence, and the liquid falls back to its default use reaction.
		// Unlike the rock path, HasWashyLiquid is set later by AddBubbles from the animation
		// event, not in this job.
		if (this.IsDestroyed)
		{
			washyLiquid.DefaultUseAction(this);
		}
		else if (this._on)
		{
			this.WashyLiquidOnWashingMachine.Play();
		}
		else
		{
			this.WashyLiquidUsedAE.WashyLiquid = washyLiquid;
			this.WashyLiquidUsedAE.WashingMachine = this;
			this.WashyLiquidUsedAE.Init();
			this.TheJobManager.ClearJob();
			this.TheJobManager += this.ThePlayerTaskGenerator.AutoMoveAndPosition(Destination);
			this.TheJobManager.AddToJob(delegate
			{
				this.GetAnimator().ResetTrigger("Open");
				this.GetAnimator().SetTrigger("Open");
				this.WashyLiquidOnWashingMachineOff.Play();
			});
			this.TheJobManager.StartJob();
		}
	}

	/// <summary>
	/// Called from the end of the liquid animation. Flag 2 makes later Open, Close and Start show
	/// particles.
	/// </summary>
	public void AddBubbles()
	{
		AchievementManager.Bubbles();
		this.SpecialState |= 2;
	}

	public void OnStopSwitchInit(bool stopped)
	{
		if (stopped)
		{
			this.Stop();
		}
		else
		{
			this.Start();
		}
	}

	public bool IsPlayerInRange()
	{
		return this.NavObstacle.IsPlayerInRegion();
	}

	/// <summary>
	/// Particles show only if liquid was added; without the flag, Open and Close do nothing.
	/// </summary>
	public void Open()
	{
		if (this.HasWashyLiquid)
		{
			this.OpenParticles.SetActive(true);
		}
	}

	public void Close()
	{
		if (this.HasWashyLiquid)
		{
			this.OpenParticles.SetActive(false);
		}
	}

	/// <summary>
	/// The off sound plays only while the ship is entered, but sparks, the On bool and the nav
	/// obstacle change regardless.
	/// </summary>
	public void Stop()
	{
		this._on = false;
		foreach (GameObject item in this.Sparks)
		{
			item.SetActive(false);
		}
		this.GetAnimator().SetBool("On", this._on);
		if (this._shipEntered)
		{
			this.WashingMachineSFX.TurnOff();
		}
		this.NavObstacle.TurnOff();
	}

	/// <summary>
	/// A destroyed machine ignores Start. With a rock inside, starting turns off the flagpole and
	/// runs the animated destruction instead of resuming. Otherwise sparks, the obstacle and the
	/// sound return, and the reactivate dialogue plays only when coming from off. Either way _on
	/// ends true.
	/// </summary>
	public void Start()
	{
		if (this.IsDestroyed)
		{
			return;
		}
		if (this.HasWashyLiquid)
		{
			this.ClosedParticles.SetActive(true);
		}
		if (this.HasRock)
		{
			this.Flagpole.TurnOff();
			this.SetDestroyed();
		}
		else
		{
			foreach (GameObject item in this.Sparks)
			{
				item.SetActive(true);
			}
			this.NavObstacle.TurnOn();
			if (this._shipEntered)
			{
				// This passes _on before it flips below. False, when restarting from off, gives
				// the start sound then the loop; true keeps only the loop.
				this.WashingMachineSFX.TurnOn(this._on);
			}
			if (!this._on)
			{
				this.ReactivateDialogue.Play();
			}
		}
		this._on = true;
		this.GetAnimator().SetBool("On", this._on);
	}

	/// <summary>
	/// Normal means no rock and not destroyed; the liquid flag does not count.
	/// </summary>
	public bool IsInNormalState()
	{
		return !this.HasRock && !this.IsDestroyed;
	}

	/// <summary>
	/// The instant path, used on restore and ship entry, jumps straight to the dead animation. The
	/// animated path sets the Rock bool and silences the off loop. Both set flag 4 and dispatch the
	/// signal.
	/// </summary>
	private void SetDestroyed(bool instant = false)
	{
		if (instant)
		{
			this.GetAnimator().Play("deader");
		}
		else
		{
			this.GetAnimator().SetBool("Rock", true);
			this.WashingMachineSFX.Kill();
		}
		this.SpecialState |= 4;
		WashingMachineDestoryed.Dispatch();
	}
}
public class RockOnWashingMachine : AnimationEventHandler
{
	[Inject]
	public IPlayerMoveMono ThePlayer { get; set; }

	[Inject]
	public EmergencyStopSwitchItem StopSwitch { get; set; }

	public RockItem Rock { get; set; }

	public WashingMachineItem WashingMachine { get; set; }

	public override void Init()
	{
		// Clearing first lets Init run on every use without keeping earlier registrations.
		this.TheAnimatorEvents.Clear();
		this.SetMachineState(this.ThePlayer.theTestPlayer.TheAnimatorSignals.Outside_Washingmachine);
		this.SetAnimator(this.ThePlayer.TheUnityAnimator);
		this.SetLayer(0);
		// On the player's washing-machine state in layer 0, the door opens at 0.09, the rock is
		// grabbed at 0.39 and removed at 0.74, the door closes at 0.83 and the switch turns on at
		// 0.95.
		this.Add(0.09f, this.Open);
		this.Add(0.39f, this.GrabItemToRightHand);
		this.Add(0.74f, this.RemoveRock);
		this.Add(0.83f, this.Close);
		this.Add(0.95f, this.TurnOnSwitch);
		this.SetType(EventType.AutoRemove);
		this.InitPost();
	}

	private void GrabItemToRightHand()
	{
		this.Rock.GrabItemToRightHand(true);
	}

	private void RemoveRock()
	{
		this.Rock.Remove();
	}

	private void Open()
	{
		this.WashingMachine.Open();
	}

	private void Close()
	{
		this.WashingMachine.Close();
	}

	private void TurnOnSwitch()
	{
		this.StopSwitch.TurnOn();
	}
}
public class WashyLiquidOnWashingMachine : AnimationEventHandler
{
	[Inject]
	public IPlayerMoveMono ThePlayer { get; set; }

	[Inject]
	public EmergencyStopSwitchItem StopSwitch { get; set; }

	public WashyLiquid WashyLiquid { get; set; }

	public WashingMachineItem WashingMachine { get; set; }

	public override void Init()
	{
		this.TheAnimatorEvents.Clear();
		this.SetMachineState(this.ThePlayer.theTestPlayer.TheAnimatorSignals.Outside_WashingmachineFairyliquid);
		this.SetAnimator(this.ThePlayer.TheUnityAnimator);
		this.SetLayer(0);
		this.Add(0.09f, this.Open);
		this.Add(0.39f, this.GrabItemToRightHand);
		// This sequence matches the rock handler, except that removal happens at 0.68 and the last
		// step also adds bubbles.
		this.Add(0.68f, this.Remove);
		this.Add(0.83f, this.Close);
		this.Add(0.95f, this.TurnOnSwitch);
		this.SetType(EventType.AutoRemove);
		this.InitPost();
	}

	private void GrabItemToRightHand()
	{
		this.WashyLiquid.GrabItemToRightHand(true);
	}

	private void Remove()
	{
		this.WashyLiquid.Remove();
	}

	private void Open()
	{
		this.WashingMachine.Open();
	}

	private void Close()
	{
		this.WashingMachine.Close();
	}

	private void TurnOnSwitch()
	{
		// The liquid flag is set here, before the switch turns on, rather than when the player
		// starts the action.
		this.WashingMachine.AddBubbles();
		this.StopSwitch.TurnOn();
	}
}
/// <summary>
/// Tracks whether a Player-tagged collider is inside its trigger, and separately enables or
/// disables the navmesh obstacle.
/// </summary>
public class WashingMachineObstacle : MonoBehaviour
{
	public NavMeshObstacle _navObstacle;

	private bool _hasPlayer;

	public bool IsPlayerInRegion()
	{
		return _hasPlayer;
	}

	public void TurnOn()
	{
		this._navObstacle.enabled = true;
	}

	public void TurnOff()
	{
		this._navObstacle.enabled = false;
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.tag.Equals("Player"))
		{
			_hasPlayer = true;
		}
	}

	private void OnTriggerExit(Collider col)
	{
		if (col.tag.Equals("Player"))
		{
			_hasPlayer = false;
		}
	}
}
public class WashingMachineSFX : MonoBehaviour
{
	public SFXView OnLoopSFX;

	public SFXView OffLoopSFX;

	public SFXView StartSFX;

	public SFXView StopSFX;

	/// <summary>
	/// With alreadyOn, the running loop plays at once. Otherwise the start clip plays, the loop's
	/// Play receives the start clip's length, and the off loop stops.
	/// </summary>
	public void TurnOn(bool alreadyOn)
	{
		if (alreadyOn)
		{
			this.OnLoopSFX.Play();
		}
		else
		{
			this.StartSFX.Play();
			this.OnLoopSFX.Play(this.StartSFX.Clip.length);
			this.OffLoopSFX.Stop();
		}
	}

	public void TurnOff()
	{
		this.OnLoopSFX.Stop();
		this.OffLoopSFX.Play();
		this.StopSFX.Play();
	}

	/// <summary>
	/// Kill stops only the off loop; on the destruction path from Start, the on loop was never
	/// restarted.
	/// </summary>
	public void Kill()
	{
		this.OffLoopSFX.Stop();
	}

	public void ExitShip()
	{
		this.OnLoopSFX.Stop();
		this.OffLoopSFX.Stop();
	}
}
/// <summary>
/// The smoke starts hidden and waits for the destroyed signal, unless the machine is already
/// destroyed at construction. In that case it stays active and subscribes to nothing. OnDestroy
/// drops any subscription.
/// </summary>
public class WashingMachineSmoke : View
{
	private SignalHandler _signalHandler;

	[Inject]
	public WashingMachineItem WashingMachine { get; set; }

	[PostConstruct]
	public void OnConstruct()
	{
		this._signalHandler = new SignalHandler();
		if (!this.WashingMachine.IsDestroyed)
		{
			this.gameObject.SetActive(false);
			this._signalHandler.AddActionToSignal(SetEnabled, this.WashingMachine.WashingMachineDestoryed);
		}
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		if (this._signalHandler != null)
		{
			this._signalHandler.RemoveAll();
		}
	}

	private void SetEnabled()
	{
		this.gameObject.SetActive(true);
	}
}
