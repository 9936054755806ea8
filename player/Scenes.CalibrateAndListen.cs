// The act "Calibrate and Listen" in the ship, InsideImperialise, after the cockpit simulator. In the
// cockpit, behind Aled's seat, the tray table, which stowed brings out the safety instructions under
// it, with the paper clip on them; the paper clip opens the bedroom's floppy drive, whose disk, held
// out of the ship until it is ejected, the computer saves the rover's drivers on once it goes in
// unlocked, after some time has passed. In engineering the cupboard, which shaken drops its
// batteries; the batteries go into the game controller in the lab, which Aled takes from the pilot's
// seat; asleep once the drivers are saved, he is woken with a full mug and takes the drivers. The
// act's story steps, the screen that tells of the time passed, and the player's and Aled's animator
// states the act waits on.
using System.Linq;
using Assets.Scripts.Dialogue;
using Assets.Scripts.Items;
using Beldetra.Common;
using Beldetra.Dialogue;
using Beldetra.ItemCollector;
using Beldetra.Story;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using Calratec.InputManager.GUI;
using NodeCanvas.Conditions;
using NodeCanvas.DependencyGraph;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Signals = Calratec.DialogueTrees.DialogueSignalNodeSignals.SignalNodeSignals;

namespace Player
{
	public static partial class Scenes
	{
		const string seated = "Base Layer.Cockpit Sit.SittingIdle";

		/// <summary>
		/// The player's states in the act: stowing the tray table, opening the floppy drive with the
		/// paper clip and shaking the cupboard, standing; from the pilot's seat, handing Aled the
		/// controller (or holding it out without batteries and taking it back), waking him with
		/// the tea and handing him the drivers; and the sleep while the drivers are saved.
		/// </summary>
		static readonly string[] calibrateStates =
		{
			"Base Layer.Movement.Idle -Traytable-> Base Layer.Interaction Gags.Traytable",
			"Base Layer.Interaction Gags.Traytable -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -Paperclip-> Base Layer.Interaction Gags.Paperclip",
			"Base Layer.Interaction Gags.Paperclip -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -Cupboard-> Base Layer.Interaction Gags.Cupboard",
			"Base Layer.Interaction Gags.Cupboard -> Base Layer.Movement.Idle",
			"Base Layer.Cockpit Sit.SpecialCases.HandController -> " + seated,
			"Base Layer.Cockpit Sit.SpecialCases.HandControllerNoBatteries -> Base Layer.Cockpit Sit.SpecialCases.HandControllerNoBatteriesIdle",
			"Base Layer.Cockpit Sit.SpecialCases.HandControllerNoBatteriesEnd -> " + seated,
			"Base Layer.Cockpit Sit.SpecialCases.WakeupAled -> Base Layer.Cockpit Sit.SpecialCases.wakeup_2",
			"Base Layer.Cockpit Sit.SpecialCases.wakeup_2 -> " + seated,
			"Base Layer.Cockpit Sit.SpecialCases.HandFloppy -> " + seated,
			"Base Layer.Movement.idleSleeping -> Base Layer.Movement.Idle"
		};

		/// <summary>
		/// Aled's states in the act: his seat after the spill, asleep and woken, picking the
		/// controller up, taking it from the player, holding it, and taking the drivers and
		/// installing them.
		/// </summary>
		static readonly string[] aledCalibrateStates =
		{
			"Base Layer.CockpitSeat.SittingIdleSpillage -Sleep-> Base Layer.CockpitSeat.Sleeping.SleepingIdle",
			"Base Layer.CockpitSeat.SittingIdle -Sleep-> Base Layer.CockpitSeat.Sleeping.SleepingIdle",
			"Base Layer.CockpitSeat.Controller.Controller -Sleep-> Base Layer.CockpitSeat.Sleeping.SleepingIdle",
			"Base Layer.CockpitSeat.Sleeping.SleepingWakeUp -> Base Layer.CockpitSeat.Sleeping.PickUpController",
			"Base Layer.CockpitSeat.Sleeping.PickUpController -> Base Layer.CockpitSeat.Controller.Controller",
			"Base Layer.CockpitSeat.Controller.HandController -> Base Layer.CockpitSeat.Controller.Controller",
			"Base Layer.CockpitSeat.Controller.HandFloppy -> Base Layer.CockpitSeat.Controller.InstallDriver",
			"Base Layer.CockpitSeat.Controller.InstallDriver -> Base Layer.CockpitSeat.Controller.Controller"
		};

		/// <summary>
		/// The act's story after the spill: the paper clip from the safety instructions opens the
		/// drive, whose disk, found and put back in locked or unlocked, takes the drivers; the
		/// batteries from the cupboard and the controller from the lab, combined, go to Aled; with
		/// both done he has fallen asleep, and woken he takes the drivers; the power's reset comes
		/// after.
		/// </summary>
		static void calibrateStory(DependencyGraph graph)
		{
			DependencyNode spill = storyNode(graph, StoryStates.Spilledge);
			storyChain(graph, spill, StoryStates.FindPaperclip, StoryStates.UsePaperclipDrive, StoryStates.EjectFloppy, StoryStates.FindFloppy, StoryStates.InsertUnlockedFloppy, StoryStates.SaveDrivers);
			storyChain(graph, storyNode(graph, StoryStates.FindFloppy), StoryStates.InsertLockedFloppy);
			storyChain(graph, spill, StoryStates.FindBatteries, StoryStates.CombineBatteriesController, StoryStates.HandController, StoryStates.WakeUpAled, StoryStates.HandDrivers, StoryStates.ResetPower);
			storyChain(graph, spill, StoryStates.FindController);
			graph.ConnectNodes(storyNode(graph, StoryStates.FindController), storyNode(graph, StoryStates.CombineBatteriesController));
			graph.ConnectNodes(storyNode(graph, StoryStates.SaveDrivers), storyNode(graph, StoryStates.WakeUpAled));
		}

		/// <summary>
		/// The act's items in the ship, its story, Aled's part in it and the screen of the time
		/// passing.
		/// </summary>
		static void calibrateAndListen(GameObject bootstrap)
		{
			calibrateStory(bootstrap.GetComponentInChildren<DependencyGraphOwner>().behaviour);
			GameObject holding = bootstrap.GetComponentInChildren<ItemHoldingId>().gameObject;
			traytable(bootstrap);
			paperClip(holding);
			drivers(bootstrap, holding);
			cupboard(bootstrap);
			controller(bootstrap);
			aledCalibrates(bootstrap);
			someTimeLater(bootstrap);
		}

		/// <summary>
		/// The safety instructions, a grab item that can't be reached until the tray table over them
		/// brings them out, whose examine point gives the paper clip clipped to them; and the tray
		/// table behind Aled's seat, which stows as the player does and then switches itself off;
		/// the table finds the instructions as it is made, so they come first.
		/// </summary>
		static void traytable(GameObject parent)
		{
			Vector3 position = new Vector3(2.6f, 0f, 5.2f);
			Vector3 destination = new Vector3(2.6f, 0f, 4.4f);
			GameObject instructions = grabItem<SafetyInstructionItemId, ItemIconId>("SafetyInstructions", parent);
			placeItem(instructions, position, destination);
			instructions.GetComponent<SafetyInstructionItemId>().DisplayText = Text("SAFETY INSTRUCTIONS");
			add("EnglishPickUp", instructions);
			say<ExamineDialogueTree>("Examine", instructions.GetComponentInChildren<ItemDialogue>().gameObject, line(Characters.CE, "Safety instructions. There's a paper clip on them."));
			examinePoint("ClipPoint", instructions);

			GameObject table = activity<TraytableItemId>("Traytable", parent, "TRAYTABLE", position, destination, typeof(HighlightingSystem.Highlighter));
			animator(table, "Traytable", "Base Layer.Idle", "Base Layer.Idle -Traytable-> Base Layer.Stow", "Base Layer.Stow -> Base Layer.Stowed");
			GameObject dialogue = table.GetComponentInChildren<ItemDialogue>().gameObject;
			say<ExamineDialogueTree>("Examine", dialogue, line(Characters.CE, "A tray table, down."));
			say<InteractDialogueTree>("Interact", dialogue, line(Characters.CE, "Tray tables in the upright position."));
		}

		/// <summary>
		/// A point of an item seen up close, which a click on it examines, under the item: in the
		/// level, below the floor.
		/// </summary>
		static GameObject examinePoint(string name, GameObject item)
		{
			GameObject point = add(name, item.GetComponentInChildren<ItemActivePivotId>().gameObject, typeof(BoxCollider), typeof(HighlightingSystem.Highlighter), typeof(ItemExaminePointId), typeof(ItemExamineMouse));
			point.layer = 5;
			point.transform.localPosition = new Vector3(0f, -0.15f, 0.3f);
			point.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);
			return point;
		}

		/// <summary>
		/// The paper clip, held out of the ship until taken off the safety instructions: the pivot
		/// of the player's hand, what is said when it is looked at, and as it opens the floppy
		/// drive, which moves the story on.
		/// </summary>
		static void paperClip(GameObject holding)
		{
			GameObject clip = grabItem<PaperClipItemId, ItemIconId>("PaperClip", holding);
			clip.GetComponent<PaperClipItemId>().DisplayText = Text("PAPER CLIP");
			add("EnglishPickUp", clip);
			add("RightHandPivot", clip, typeof(PaperClipEnglishPivotId));
			say<ExamineDialogueTree>("Examine", clip.GetComponentInChildren<ItemDialogue>().gameObject, line(Characters.CE, "A paper clip. Just the thing for a stuck floppy."));
			var used = tree<PaperClipUseDialogue>("UseOnDrive", clip);
			progress(used.behaviour, statement(used.behaviour, null, line(Characters.CE, "Straight into the eject hole.")), StoryStates.UsePaperclipDrive);
		}

		/// <summary>
		/// The floppy disk, held out of the ship while in the drive: the pivots of the player's and
		/// Aled's hands, its lock tab that a click up close moves, and Aled's lines on it, with
		/// nothing on it yet, asleep, and taking the drivers, which moves the story on. The
		/// computer's lines: the disk saved on once it is in unlocked, refused and ejected locked.
		/// </summary>
		static void drivers(GameObject parent, GameObject holding)
		{
			parent.GetComponentInChildren<FloppyDrivePivotId>().transform.localPosition = new Vector3(0.3f, 0f, -0.6f);
			GameObject disk = parent.GetComponentInChildren<FloppyDiskItemId>().gameObject;
			disk.transform.SetParent(holding.transform, false);
			add("EnglishPivot", disk, typeof(FloppyDiskEnglishPivotId));
			add("AledPivot", disk, typeof(FloppyDiskAledPivotId));
			GameObject lockTab = disk.GetComponentInChildren<FloppyLockId>().gameObject;
			lockTab.transform.SetParent(disk.GetComponentInChildren<ItemActivePivotId>().transform, false);
			lockTab.AddComponent<ItemExamineMouse>();
			lockTab.layer = 5;
			lockTab.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);
			say<EmptyFloppyUseOnAled>("EmptyOnAled", disk, line(Characters.AJ, "There's nothing on it yet, English."));
			say<FloppyDiskUseSleepingAled>("OnSleepingAled", disk, line(Characters.CE, "He's fast asleep."));
			var handed = tree<FloppyDiskUseOnAledDialogue>("OnAled", disk);
			DialogueTree graph = handed.behaviour;
			progress(graph, statement(graph, animation(graph, statement(graph, null,
				line(Characters.CE, "The drivers, Aled.")),
				Characters.AJ, "Base Layer.CockpitSeat.Controller.HandFloppy", 1f),
				line(Characters.AJ, "Lovely. Now the rover will listen.")),
				StoryStates.HandDrivers);

			GameObject computer = parent.GetComponentInChildren<ComputerItemId>().gameObject;
			var interact = computer.GetComponentInChildren<InteractDialogueTree>();
			DialogueTree plain = interact.behaviour;
			interact.behaviour = ScriptableObject.CreateInstance<DialogueTree>();
			graph = interact.behaviour;
			var saved = condition(graph, null, storyCheck(StoryStates.SaveDrivers));
			gagLine(graph, saved, "Still running OS 95.");
			var unlocked = condition(graph, saved, storyCheck(StoryStates.InsertUnlockedFloppy));
			signal(graph, signal(graph, statement(graph, gagLine(graph, unlocked, "The rover's drivers. Onto the disk they go."),
				line(Characters.CE, "This could take a while.")), Signals.ComputerCopy, false), Signals.SaveDrivers, true);
			var locked = condition(graph, unlocked, storyCheck(StoryStates.InsertLockedFloppy));
			signal(graph, statement(graph, signal(graph, locked, Signals.ComputerError, false),
				line(Characters.CE, "Write-protected. The tab on the disk.")), Signals.EjectFloppy, false);
			gagLine(graph, locked, "Still running OS 95.");
			Object.Destroy(plain);
		}

		/// <summary>
		/// A check of the story that holds once the state is done.
		/// </summary>
		static CheckStoryProgress storyCheck(StoryStates state)
		{
			return new CheckStoryProgress { state = state, progress = CheckStoryProgress.StoryProgress.Finished };
		}

		/// <summary>
		/// The player at the computer's keyboard with a line.
		/// </summary>
		static StatementNode gagLine(DialogueTree graph, NodeCanvas.Framework.Node after, string said)
		{
			return statement(graph, animation(graph, after, Characters.CE, "Base Layer.Interaction Gags.Computer", 1f), line(Characters.CE, said));
		}

		static SignalNode signal(DialogueTree graph, NodeCanvas.Framework.Node after, Signals sent, bool wait)
		{
			var node = node<SignalNode>(graph, after);
			node.Signal = sent;
			node.WaitForCallback = wait;
			return node;
		}

		/// <summary>
		/// The cupboard at the back of engineering, locked: shaken, it rattles, with its sound, and
		/// its batteries drop out onto the floor by it, where they can be picked up; and the
		/// batteries' lines, looked at and used on Aled.
		/// </summary>
		static void cupboard(GameObject parent)
		{
			GameObject cupboard = activity<CupboardItemId>("Cupboard", parent, "CUPBOARD", new Vector3(0.2f, 0f, -4.2f), new Vector3(0.2f, 0f, -3.5f), typeof(HighlightingSystem.Highlighter));
			animator(cupboard, "Cupboard", "Base Layer.idle", "Base Layer.idle -Cupboard-> Base Layer.shake", "Base Layer.shake -> Base Layer.idle");
			add("Door", cupboard, typeof(CupboardDoorId));
			sfx("CupboardRattle", cupboard, 1f).gameObject.AddComponent<OpenCupboardSfx>();
			GameObject dialogue = cupboard.GetComponentInChildren<ItemDialogue>().gameObject;
			say<InteractDialogueTree>("Interact", dialogue, line(Characters.CE, "Screwed shut. Something fell out, though."));
			say<ExamineDialogueTree>("Examine", dialogue, line(Characters.CE, "A cupboard, screwed shut."));

			GameObject batteries = grabItem<BatteriesItemId, ItemIconId>("Batteries", parent);
			placeItem(batteries, new Vector3(1f, 0f, -4.3f), new Vector3(1f, 0f, -3.5f));
			batteries.GetComponent<BatteriesItemId>().DisplayText = Text("BATTERIES");
			add("EnglishPickUp", batteries);
			animator(batteries, "Batteries", "Base Layer.start", "Base Layer.start -Cupboard-> Base Layer.fall", "Base Layer.fall -> Base Layer.floor", "Base Layer.floor -Idle-> Base Layer.idle");
			say<ExamineDialogueTree>("Examine", batteries.GetComponentInChildren<ItemDialogue>().gameObject, line(Characters.CE, "Batteries. Still some life in them."));
			say<UseBatteriesOnAledDialogue>("UseOnAled", batteries, line(Characters.AJ, "I don't eat batteries, English."));
		}

		/// <summary>
		/// The game controller in the lab: its icon without and with batteries, the pivot of the
		/// player's hand, its screen that lights up with them, and what is said as it is handed to Aled, which moves the story on, or
		/// held out to him without batteries and taken back.
		/// </summary>
		static void controller(GameObject parent)
		{
			GameObject controller = parent.GetComponentInChildren<ControllerItemId>().gameObject;
			var icon = controller.GetComponentInChildren<ControllerIconId>();
			icon._NoBatteries = Sprite.Create(null, new Rect(0f, 0f, 128f, 128f), Vector2.zero);
			icon._NoBatteries.name = "ControllerNoBatteries";
			icon._WithBatteries = Sprite.Create(null, new Rect(0f, 0f, 128f, 128f), Vector2.zero);
			icon._WithBatteries.name = "ControllerWithBatteries";
			add("EnglishPickUp", controller);
			add("EnglishPivot", controller, typeof(ControllerEnglishPivotId));
			controller.GetComponentInChildren<ControllerScreenId>().gameObject.AddComponent<MeshRenderer>();
			say<ExamineDialogueTree>("Examine", controller.GetComponentInChildren<ItemDialogue>().gameObject, line(Characters.CE, "The rover's controller."));

			var handed = tree<UseControllerOnAled>("UseOnAled", controller);
			DialogueTree graph = handed.behaviour;
			progress(graph, statement(graph, animation(graph, animation(graph, statement(graph, null,
				line(Characters.CE, "Your controller, Aled. Batteries and all.")),
				Characters.CE, "Base Layer.Cockpit Sit.SpecialCases.HandController", 1f),
				Characters.AJ, "Base Layer.CockpitSeat.Controller.HandController", 1f),
				line(Characters.AJ, "Now to calibrate it. It'll want its drivers.")),
				StoryStates.HandController);
			var refused = tree<ControllerNoBatteriesOnAledDialogue>("NoBatteriesOnAled", controller);
			graph = refused.behaviour;
			animation(graph, statement(graph, animation(graph, null,
				Characters.CE, "Base Layer.Cockpit Sit.SpecialCases.HandControllerNoBatteries", 1f),
				line(Characters.AJ, "It's dead, English. It wants batteries.")),
				Characters.CE, "Base Layer.Cockpit Sit.SpecialCases.HandControllerNoBatteriesEnd", 1f);
		}

		/// <summary>
		/// Aled in the act: the dialogues' animations of him, his lines when the full mug wakes him,
		/// and when it is handed to him awake after the spill; the pivot of the player's left hand
		/// that a full mug takes to wake him.
		/// </summary>
		static void aledCalibrates(GameObject parent)
		{
			GameObject aled = parent.GetComponentInChildren<AledItemId>().gameObject;
			Animator theAnimator = aled.GetComponent<Animator>();
			var moves = aled.AddComponent<DialogueAnimationView>();
			moves.Character = Characters.AJ;
			moves._animator = theAnimator;

			var woken = tree<MugFullAledSleeping>("MugFullAledSleeping", aled);
			DialogueTree graph = woken.behaviour;
			statement(graph, animation(graph, animation(graph, statement(graph, null,
				line(Characters.CE, "Wakey wakey, Aled. Tea.")),
				Characters.CE, "Base Layer.Cockpit Sit.SpecialCases.WakeupAled", 1f),
				Characters.AJ, "Base Layer.CockpitSeat.Sleeping.SleepingWakeUp", 1f),
				line(Characters.AJ, "Eh? I must have dropped off."));
			say<MugFullAfterSpillage>("MugFullAfterSpillage", aled, line(Characters.AJ, "Not after the last one, English."));
			foreach (GameObject mug in new[] { parent.GetComponentInChildren<AledMugItemId>(true).gameObject, parent.GetComponentInChildren<AledMugFullItemId>(true).gameObject, parent.GetComponentInChildren<EnglishMugItemId>(true).gameObject, parent.GetComponentInChildren<EnglishMugFullItemId>(true).gameObject })
			{
				add("LeftHandFullPivot", mug, typeof(EnglishFullMugLeftHandPivotId));
			}
		}

		/// <summary>
		/// The screen that tells of time passing: black, with its text, each hidden until shown,
		/// and the mixer's snapshots of the time passing and of the normal sound.
		/// </summary>
		static void someTimeLater(GameObject parent)
		{
			GameObject go = add("SomeTimeLater", parent);
			var id = go.AddComponent<SomeTimeLaterId>();
			id.BlackScreen = hidden("SomeTimeLaterBlack", go);
			id.Text = hidden("SomeTimeLaterText", go);
			id.Text.gameObject.AddComponent<Text>().text = "Some time later...";
			id.Normal = new AudioMixerSnapshot();
			id.TimePassing = new AudioMixerSnapshot();
		}
	}
}
