// The ship's activities. In the lab: the exercise bike, the record player whose record the bike
// turns, and the claw machine's frog tank with its own camera and stick. In the quarters: the
// treadmill, and the sofa with the purse whose coins the claw machine takes. In the bedroom: the
// telescope, and the computer with its floppy drive and the floppy disk in it. The ship's maps:
// level 1's in the corridor, level G's in engineering, each with its camera. The foot prompts that
// the bike and the treadmill show, and the player's animator states that each waits on.
using System.Collections.Generic;
using System.Reflection;
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Scripts.Items;
using Beldetra.Common;
using Beldetra.Dialogue;
using Beldetra.InsideImperialise;
using Beldetra.InteractiveItem.Factory;
using Beldetra.ItemCollector;
using Beldetra.Player.Move;
using Beldetra.Story;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using Calratec.InputManager.GUI;
using Calratec.InputManager.GUI.VirtualStick;
using Calratec.Menu;
using NodeCanvas.DependencyGraph;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

namespace Player
{
	public static partial class Scenes
	{
		/// <summary>
		/// The player's states on the activities: mounting, running on and stepping off the
		/// treadmill while its flag is up; on and off the bike likewise; the claw machine's start,
		/// its use and its end while its flag is up, and the try on it switched off; looking
		/// through the telescope; and the computer and floppy drive that their lines play.
		/// </summary>
		static readonly string[] activityStates =
		{
			"Base Layer.Movement.Idle -Treadmill-> Base Layer.Treadmill.TreadmillMount",
			"Base Layer.Treadmill.TreadmillMount -> Base Layer.Treadmill.IdleTreadmill",
			"Base Layer.Treadmill.IdleTreadmill -!Treadmill-> Base Layer.Treadmill.TreadmillDismount",
			"Base Layer.Treadmill.TreadmillDismount -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -Bike-> Base Layer.Bike.MountBike",
			"Base Layer.Bike.MountBike -> Base Layer.Bike.Pedalling",
			"Base Layer.Bike.Pedalling -!Bike-> Base Layer.Bike.BikeDismount",
			"Base Layer.Bike.BikeDismount -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -ClawMachine-> Base Layer.Claw Machine.FrogmachineStart",
			"Base Layer.Claw Machine.FrogmachineStart -> Base Layer.Claw Machine.FrogmachineIdle",
			"Base Layer.Claw Machine.FrogmachineIdle -!ClawMachine-> Base Layer.Claw Machine.FrogmachineEnd",
			"Base Layer.Claw Machine.FrogmachineEnd -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -ClawMachineOff-> Base Layer.Claw Machine.Frogmachine",
			"Base Layer.Claw Machine.Frogmachine -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -Scope-> Base Layer.Interaction Gags.Scope",
			"Base Layer.Interaction Gags.Scope -> Base Layer.Movement.Idle",
			"Base Layer.Interaction Gags.Computer -> Base Layer.Movement.Idle",
			"Base Layer.Interaction Gags.FloppyDrive -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -SittingSofa-> Base Layer.Sofa Sit.SofaSitDown",
			"Base Layer.Sofa Sit.SofaSitDown -> Base Layer.Sofa Sit.SofaSit",
			"Base Layer.Sofa Sit.SofaSit -!SittingSofa-> Base Layer.Sofa Sit.SofaSitUp",
			"Base Layer.Sofa Sit.SofaSitUp -> Base Layer.Movement.Idle",
			"Base Layer.Interaction Gags.UseMetalDetector -TakePurse-> Base Layer.Interaction Gags.TakePurse",
			"Base Layer.Interaction Gags.TakePurse -> Base Layer.Movement.Idle",
			"Base Layer.Claw Machine.UsePurse -> Base Layer.Movement.Idle"
		};

		/// <summary>
		/// The activities in their rooms; the player's flags of the treadmill, the bike and the
		/// sofa, which their items also set as triggers, and the view that plays a line's animation
		/// of the player; the story steps the activities wait on: the workout on the treadmill
		/// that lets English through the hatch; and the act First Rencontre, whose coins found in the
		/// sofa go in the claw machine.
		/// </summary>
		static void activities(GameObject bootstrap)
		{
			PlayerMoveMono english = bootstrap.GetComponentInChildren<PlayerMoveMono>();
			english.TheAnimator.SetBool("Treadmill", false);
			english.TheAnimator.SetBool("Bike", false);
			english.TheAnimator.SetBool("SittingSofa", false);
			var animation = english.gameObject.AddComponent<DialogueAnimationView>();
			animation.Character = Characters.CE;
			animation._animator = english.TheAnimator;

			bike(bootstrap);
			recordPlayer(bootstrap);
			clawMachine(bootstrap, bootstrap.GetComponentInChildren<LabId>().GetComponent<ZoneView>());
			treadmill(bootstrap);
			sofa(bootstrap);
			telescope(bootstrap);
			computer(bootstrap);
			map<MapLevel1ItemId, MapLevel1CameraView>("MapLevel1", bootstrap, new Vector3(-1.5f, 0f, -2f), new Vector3(-1.5f, 0f, -1f), bootstrap.GetComponentInChildren<CorridorId>().GetComponent<ZoneView>());
			map<MapLevelGItemId, MapLevelGCameraView>("MapLevelG", bootstrap, new Vector3(2.5f, 0f, -4.2f), new Vector3(2.5f, 0f, -3.2f), bootstrap.GetComponentInChildren<EngineeringId>().GetComponent<ZoneView>());
			footPrompts(bootstrap);

			DependencyGraph story = bootstrap.GetComponentInChildren<DependencyGraphOwner>().behaviour;
			storyChain(story, null, StoryStates.UseTreadmill, StoryStates.UnlockBasement);
			firstRencontre(bootstrap);
		}

		/// <summary>
		/// An item with its dialogue and display text, where it stands and where the player walks
		/// to for it.
		/// </summary>
		static GameObject activity<T>(string name, GameObject parent, string text, Vector3 position, Vector3 destination, params System.Type[] components) where T : ItemId
		{
			GameObject go = standardItem<T>(name, parent, components);
			go.GetComponent<T>().DisplayText = Text(text);
			placeItem(go, position, destination);
			itemColliders(go);
			add("Dialogue", go, typeof(ItemDialogue));
			return go;
		}

		/// <summary>
		/// A sound of an activity: silence of its length, looped or not.
		/// </summary>
		static SFXView sfx(string name, GameObject parent, float seconds, bool loop = false)
		{
			var sound = add(name, parent, typeof(AudioSource)).AddComponent<SFXView>();
			sound.Clip = clip(name, seconds);
			sound.AudioSettings = sound.gameObject.AddComponent<AudioSourceSettings>();
			sound.AudioSettings.Loop = loop;
			return sound;
		}

		/// <summary>
		/// The exercise bike in the lab: its crank with the pedals, chain and sounds, the frame
		/// that leans with each stroke, and its wheel, shown while the player is in the lab or the basement.
		/// </summary>
		static void bike(GameObject parent)
		{
			GameObject bike = activity<BicycleItemId>("Bicycle", parent, "BICYCLE", new Vector3(-8.5f, 0f, 1.5f), new Vector3(-8.5f, 0f, 0.5f), typeof(HighlightingSystem.Highlighter));
			say<ExamineDialogueTree>("Examine", bike.GetComponentInChildren<ItemDialogue>().gameObject, line(Characters.CE, "An exercise bike, wired to the record player."));
			GameObject frame = add("BikeFrame", bike, typeof(BikeFrameId));
			frame.AddComponent<InsideImperialiseItemOcclusion>().VisibleRooms = Rooms.Lab | Rooms.Basement;
			var crank = add("Crank", frame).AddComponent<BikeCrank>();
			crank.LeftBikePeddle = add("LeftPedal", crank.gameObject).AddComponent<LeftBikePeddle>();
			crank.RightBikePeddle = add("RightPedal", crank.gameObject).AddComponent<RightBikePeddle>();
			crank.bikeChain = add("Chain", frame, typeof(MeshRenderer)).AddComponent<BicycleChain>();
			crank.ChainSFX = sfx("BikeChain", crank.gameObject, 2f, true);
			crank.PedalSFX = sfx("BikePedal", crank.gameObject, 0.3f);
			add("BikeWheel", frame).AddComponent<BikeWheel>().SpeedMulti = 120f;
		}

		/// <summary>
		/// The record player in the lab, played by the bike: its turntable with the record on it,
		/// the sound it plays at the bike's speed, its needle and dial, and the record it plays
		/// with nothing on it. The record has a side to play to people and one to frogs.
		/// </summary>
		static void recordPlayer(GameObject parent)
		{
			GameObject player = activity<RecordPlayerItemId>("RecordPlayer", parent, "RECORD PLAYER", new Vector3(-5f, 0f, 2.2f), new Vector3(-5f, 0f, 1.2f), typeof(HighlightingSystem.Highlighter));
			say<InteractDialogueTree>("Interact", player.GetComponentInChildren<ItemDialogue>().gameObject, line(Characters.CE, "It plays as fast as the bike turns."));
			var id = player.GetComponent<RecordPlayerItemId>();
			id.DefaultAudio = recordAudio<RecordAudioId>("Hiss", player, 120f);
			GameObject pivot = add("RecordPivot", player, typeof(RecordPlayerPivot));
			add("Turntable", pivot, typeof(RecordPlayerTurntablePivotId)).AddComponent<RecordPlayerRotation>().MovementVector = Vector3.up;
			pivot.GetComponentInChildren<RecordPlayerRotation>().SpeedMulti = 5f;
			GameObject speaker = add("Speaker", player, typeof(AudioSource), typeof(SFXView));
			var audio = speaker.AddComponent<RecordPlayerAudioId>();
			audio.LessThanOne = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			audio.MoreThanOne = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			var needle = add("Needle", player).AddComponent<RecordPlayerNeedle>();
			needle.MaxRotation = 40f;
			needle.Dial = add("Dial", player, typeof(MeshRenderer)).AddComponent<RecordPlayerDial>();

			GameObject record = grabItem<RecordItemId, RecordIconId>("Record", parent);
			placeItem(record, pivot.transform.position, new Vector3(-5f, 0f, 1.2f));
			var side = record.GetComponent<RecordItemId>();
			side.DisplayText = Text("RECORD");
			side.ASide = Text("RECORD: SPACE WALTZ");
			side.BSide = Text("RECORD: FROG LULLABY");
			add("EnglishPickUp", record);
			recordAudio<ASideAudio>("SpaceWaltz", record, 120f);
			recordAudio<BSideAudio>("FrogLullaby", record, 90f);
			recordSides(record);
		}

		static T recordAudio<T>(string name, GameObject parent, float bpm) where T : RecordAudioId
		{
			var audio = add(name, parent).AddComponent<T>();
			audio.audioClip = clip(name, 180f);
			audio.bpm = bpm;
			return audio;
		}

		/// <summary>
		/// The claw machine, the frog tank in the lab: the player works it from its front, seen by
		/// its own camera, which the lab counts as its own; the gantry with the claw that the
		/// stick moves along x and z and the button drops; the joystick and the button on the
		/// machine, and the virtual stick at the bottom left that the joystick takes; the frogs'
		/// spawner, and the lines for a catch, a miss, and no coins.
		/// </summary>
		static void clawMachine(GameObject parent, ZoneView lab)
		{
			GameObject machine = activity<ClawMachineItemId>("ClawMachine", parent, "FROG TANK", new Vector3(-6.5f, 0f, -2.2f), new Vector3(-6.5f, 0f, -1.2f), typeof(HighlightingSystem.Highlighter));
			animator(machine, "ClawMachine", "Base Layer.Idle", "Base Layer.Idle -ClawMachineOff-> Base Layer.Off", "Base Layer.Off -> Base Layer.Idle");
			GameObject dialogue = machine.GetComponentInChildren<ItemDialogue>().gameObject;
			say<InteractDialogueTree>("Interact", dialogue, line(Characters.CE, "It wants coins."));
			say<ExamineDialogueTree>("Examine", dialogue, line(Characters.CE, "Frogs. In a claw machine."));
			var id = machine.GetComponent<ClawMachineItemId>();
			id.InteractWithFrog = say<DTOwner>("InteractWithFrog", machine, line(Characters.CE, "I've already got one."));
			id.ExamineFrogsAsleep = say<DTOwner>("ExamineFrogsAsleep", machine, line(Characters.CE, "Sound asleep."));
			say<ClawMachineCatchDialogue>("Catch", machine, line(Characters.CE, "Got one!"));
			say<ClawMachineFailDialogue>("Fail", machine, line(Characters.CE, "Missed."));

			UnityEngine.Camera camera = levelCamera<ClawMachineCameraView>("ClawMachineCamera", machine, machine.transform.position + new Vector3(0f, 2f, 1.5f), 0f);
			camera.transform.rotation = Quaternion.Euler(45f, 180f, 0f);
			camera.tag = "MainCamera";
			camera.enabled = false;
			camera.GetComponent<ClawMachineCameraView>().animCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			lab.cinemaZone.extraCameras.Add(camera);

			GameObject gantry = add("Gantry", machine);
			gantry.transform.localPosition = new Vector3(0f, 1.5f, 0f);
			GameObject clawBase = add("ClawBase", gantry, typeof(Rigidbody));
			var controller = add("Controller", machine).AddComponent<ClawMachineController>();
			controller.ClawBase = clawBase.GetComponent<Rigidbody>();
			controller.ClawBase.useGravity = false;
			controller.ClawBase.mass = 10f;
			controller.ClawBase.drag = 10f;
			controller.StartPosition = add("Start", gantry).transform;
			controller.DropPosition = add("Drop", gantry).transform;
			controller.MinXLimit = controller.MinZLimit = -0.5f;
			controller.MaxXLimit = controller.MaxZLimit = 0f;
			controller.Motor = sfx("ClawMotor", controller.gameObject, 1f, true);
			controller.Button = sfx("ClawButton", controller.gameObject, 0.3f);
			clawBase.AddComponent<ClawBase>().xBar = add("XBar", gantry).AddComponent<XBar>();
			clawBase.GetComponent<ClawBase>().xBar.ClawBase = clawBase.transform;
			clawBase.GetComponent<ClawBase>().zBar = add("ZBar", gantry).AddComponent<ZBar>();
			clawBase.GetComponent<ClawBase>().zBar.ClawBase = clawBase.transform;

			var grab = add("Claw", clawBase, typeof(Rigidbody)).AddComponent<GrabMechanism>();
			grab.CatchFrogRigidbody = grab.GetComponent<Rigidbody>();
			grab.Cable = grab.gameObject.AddComponent<ConfigurableJoint>();
			grab.Cable.connectedBody = controller.ClawBase;
			grab.Cable.linearLimit = new SoftJointLimit { limit = 0.5f };
			grab.ClawHinges = new[] { add("LeftHinge", grab.gameObject, typeof(ClawHinge)).AddComponent<HingeJoint>(), add("RightHinge", grab.gameObject, typeof(ClawHinge)).AddComponent<HingeJoint>() };
			grab.LowerSpringCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			grab.RaiseSpringCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			var collector = add("Collector", grab.gameObject, typeof(BoxCollider));
			collector.transform.localPosition = new Vector3(0f, -0.1f, 0f);
			collector.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);
			collector.GetComponent<BoxCollider>().isTrigger = true;
			grab.FrogCollector = collector.AddComponent<ClawMachineCollector>();
			grab.FrogDangerZone = add("DangerZone", grab.gameObject, typeof(BoxCollider)).GetComponent<BoxCollider>();
			grab.navMeshObstacle = add("Obstacle", grab.gameObject).AddComponent<NavMeshObstacle>();
			controller.TheGrabMechanism = grab;

			var stick = add("ClawJoystick", machine, typeof(BoxCollider), typeof(HighlightingSystem.Highlighter)).AddComponent<JoystickCollider>();
			stick.transform.localPosition = new Vector3(-0.3f, 1f, 0.6f);
			stick.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);
			stick.highlight = stick.GetComponent<HighlightingSystem.Highlighter>();
			var button = add("ClawButton", machine, typeof(BoxCollider), typeof(HighlightingSystem.Highlighter)).AddComponent<ButtonCollider>();
			button.transform.localPosition = new Vector3(0.3f, 1f, 0.6f);
			button.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);
			button.highlight = button.GetComponent<HighlightingSystem.Highlighter>();
			var light = add("ButtonLight", button.gameObject).AddComponent<ClawMachineButton>();
			light.EnabledButton = add("Lit", light.gameObject).AddComponent<MeshRenderer>();
			light.DisabledButton = add("Unlit", light.gameObject).AddComponent<MeshRenderer>();
			light.ButtonPivot = add("Pivot", light.gameObject).transform;
			light.PushedPosition = add("Pushed", light.gameObject).transform;
			light.curve = AnimationCurve.Linear(0f, 0f, 1f, 1f);

			GameObject clawStick = add("ClawMachineStick", parent, typeof(RectTransform), typeof(CanvasGroup));
			clawStick.transform.position = new Vector3(1169f, 503f, 0f);
			((RectTransform)clawStick.transform).sizeDelta = new Vector2(300f, 300f);
			clawStick.AddComponent<ClawMachineVirtualStick>();

			var frogs = add("Frogs", machine).AddComponent<FrogSpawner>();
			frogs.WanderArea = add("Tank", frogs.gameObject, typeof(BoxCollider)).GetComponent<BoxCollider>();
			frogs.FrogPositions = new Transform[0];
		}

		/// <summary>
		/// The treadmill in the quarters: its belt and the belt's sound, the pace the presses
		/// build, the tiredness the running builds, and the lines on stepping off.
		/// </summary>
		static void treadmill(GameObject parent)
		{
			GameObject treadmill = activity<TreadmillItemId>("Treadmill", parent, "TREADMILL", new Vector3(5.5f, 0f, 6.5f), new Vector3(5.5f, 0f, 5.5f), typeof(HighlightingSystem.Highlighter));
			var id = treadmill.GetComponent<TreadmillItemId>();
			id.NoFatigue = say<StepOffTreadmill>("NoFatigue", treadmill, line(Characters.CE, "Barely warmed up."));
			id.LittleFatigued = say<StepOffTreadmill>("LittleFatigued", treadmill, line(Characters.CE, "Phew. That'll do."));
			id.LostMass = say<StepOffTreadmill>("LostMass", treadmill, line(Characters.CE, "I think I'd fit through the hatch now."));
			GameObject belt = add("Belt", treadmill);
			var minigame = belt.AddComponent<TreadmillMinigame>();
			minigame.DecayRateToSpeed = AnimationCurve.Linear(0f, 1f, 1f, 1f);
			minigame.LessThanWalkingSpeed = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			minigame.MoreThanWalkingSpeed = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			minigame.FatigueCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			minigame.RunningPaceRateOfChange = 0.5f;
			minigame.TargetBPM = 120f;
			minigame.PreFatigueTime = 1f;
			minigame.FatigueTime = 8f;
			minigame.TreadmillBeltSFX = sfx("TreadmillBelt", belt, 2f, true);
			minigame.Belt = add("Surface", belt, typeof(MeshRenderer)).AddComponent<TreadmillBelt>();
		}

		/// <summary>
		/// The sofa in the quarters, sat on until the left arrow, with the purse down the back of it
		/// that the metal detector finds; the purse, held out of the ship until then, whose coins
		/// go into the claw machine; and the metal detector, held out of the ship until brought in
		/// from the surface.
		/// </summary>
		static void sofa(GameObject parent)
		{
			GameObject sofa = activity<SofaItemId>("Sofa", parent, "SOFA", new Vector3(8.5f, 0f, 8.5f), new Vector3(8.5f, 0f, 7.5f), typeof(HighlightingSystem.Highlighter));
			animator(sofa, "Sofa", "Base Layer.IdleUp", "Base Layer.IdleUp -SittingSofa-> Base Layer.SitDown", "Base Layer.SitDown -> Base Layer.IdleDown", "Base Layer.SitUp -> Base Layer.IdleUp", "Base Layer.IdleUp -TakePurse-> Base Layer.TakePurse", "Base Layer.TakePurse -> Base Layer.IdleUp");
			GameObject dialogue = sofa.GetComponentInChildren<ItemDialogue>().gameObject;
			say<InteractDialogueTree>("Interact", dialogue, line(Characters.CE, "Comfy."));
			say<ExamineDialogueTree>("Examine", dialogue, line(Characters.CE, "Things get lost down the back of it."));

			GameObject holding = parent.GetComponentInChildren<ItemHoldingId>().gameObject;
			say<UseMetalDetectorSofaDialogue>("UseOnSofa", metalDetector(holding), line(Characters.CE, "There's something metal in there."));
			GameObject purse = grabItem<PurseItemId, ItemIconId>("Purse", holding);
			var id = purse.GetComponent<PurseItemId>();
			id.DisplayText = Text("PURSE");
			id.UseOnAled = say<DTOwner>("UseOnAled", purse, line(Characters.AJ, "Keep your money, English."));
			id.UseOnClawMachine = gag<DTOwner>("UseOnClawMachine", purse, "Base Layer.Claw Machine.UsePurse", line(Characters.CE, "Coins for the frogs."));
			purse.GetComponentInChildren<ItemRenderId>().gameObject.SetActive(false);
			add("LeftHandPivot", purse, typeof(PurseLeftHandPivotId));
		}

		/// <summary>
		/// The telescope at the bedroom's porthole: it turns as the player looks through it,
		/// while the line plays.
		/// </summary>
		static void telescope(GameObject parent)
		{
			GameObject telescope = activity<TelescopeItemId>("Telescope", parent, "TELESCOPE", new Vector3(-8.5f, 0f, 5f), new Vector3(-8.5f, 0f, 4f), typeof(HighlightingSystem.Highlighter));
			animator(telescope, "Telescope", "Base Layer.idle", "Base Layer.idle -Scope-> Base Layer.ScopeTurn", "Base Layer.ScopeTurn -> Base Layer.idle");
			say<InteractDialogueTree>("Interact", telescope.GetComponentInChildren<ItemDialogue>().gameObject, line(Characters.CE, "Stars. Lots of them."));
		}

		/// <summary>
		/// The computer in the bedroom, with its screen, which the line's animation of the player
		/// at the keyboard switches to the desktop, and its sound; the floppy drive beside it with
		/// its light and the floppy disk in it.
		/// </summary>
		static void computer(GameObject parent)
		{
			GameObject computer = activity<ComputerItemId>("Computer", parent, "COMPUTER", new Vector3(-8.5f, 0f, 8.5f), new Vector3(-8.5f, 0f, 7.5f), typeof(HighlightingSystem.Highlighter));
			gag<InteractDialogueTree>("Interact", computer.GetComponentInChildren<ItemDialogue>().gameObject, "Base Layer.Interaction Gags.Computer", line(Characters.CE, "Still running OS 95."));
			GameObject screen = add("ComputerScreen", computer);
			animator(screen, "OS95", "Base Layer.Desktop", "Base Layer.Desktop -Error-> Base Layer.Error", "Base Layer.Desktop -Internet-> Base Layer.Internet", "Base Layer.Desktop -Copying-> Base Layer.Copy", "Base Layer.Copy -!Copying-> Base Layer.Desktop");
			screen.AddComponent<OS95Id>();
			screen.SetActive(false);
			sfx("ComputerHum", computer, 1f).gameObject.AddComponent<ComputerSFXId>();

			GameObject drive = activity<FloppyDriveItemId>("FloppyDrive", parent, "FLOPPY DRIVE", new Vector3(-6f, 0f, 8.5f), new Vector3(-6f, 0f, 7.5f), typeof(HighlightingSystem.Highlighter));
			gag<InteractDialogueTree>("Interact", drive.GetComponentInChildren<ItemDialogue>().gameObject, "Base Layer.Interaction Gags.FloppyDrive", line(Characters.CE, "The drive's light is on."));
			GameObject pivot = add("DrivePivot", drive, typeof(FloppyDrivePivotId));
			animator(pivot, "FloppyDrive", "Base Layer.Idle", "Base Layer.Idle -InsertDisk-> Base Layer.In", "Base Layer.In -> Base Layer.Idle", "Base Layer.Idle -EjectDisk-> Base Layer.Out", "Base Layer.Out -> Base Layer.Idle");
			GameObject lights = add("Light", drive, typeof(FloppyDriveLightId));
			add("Green", lights, typeof(FloppyDriveGreenLightId));
			add("Red", lights, typeof(FloppyDriveRedLightId)).SetActive(false);

			GameObject disk = grabItem<FloppyDiskItemId, ItemIconId>("FloppyDisk", pivot);
			placeItem(disk, pivot.transform.position, new Vector3(-6f, 0f, 7.5f));
			var id = disk.GetComponent<FloppyDiskItemId>();
			id.DisplayText = Text("FLOPPY DISK");
			id.LockUnlockSFX = sfx("FloppyLock", disk, 0.2f);
			id.UseOnGertea = say<DTOwner>("UseOnGertea", disk, line(Characters.GT, "I don't take disks."));
			add("EnglishPickUp", disk);
			add("LockTab", disk, typeof(BoxCollider), typeof(HighlightingSystem.Highlighter), typeof(ItemExaminePointId)).AddComponent<FloppyLockId>();
		}

		/// <summary>
		/// A line played with the player's animation.
		/// </summary>
		static T gag<T>(string name, GameObject parent, string state, Statement said) where T : DTOwner
		{
			var interact = tree<T>(name, parent);
			var animation = node<AnimationNode>(interact.behaviour, null);
			var played = new CharacterAnimation { Character = Characters.CE, Animation = new AnimationClip { name = state }, Length = 1f };
			typeof(AnimationNode).GetField("chrAnimation", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(animation, played);
			statement(interact.behaviour, animation, said);
			return interact;
		}

		/// <summary>
		/// A map of the ship on a wall, and the camera that looks at it while the player does,
		/// which its room counts as its own.
		/// </summary>
		static void map<T, TView>(string name, GameObject parent, Vector3 position, Vector3 destination, ZoneView room) where T : ItemId where TView : InteractMapView
		{
			GameObject map = activity<T>(name, parent, "SHIP MAP", position, destination, typeof(HighlightingSystem.Highlighter));
			say<InteractDialogueTree>("Interact", map.GetComponentInChildren<ItemDialogue>().gameObject, line(Characters.CE, "You are here."));
			UnityEngine.Camera camera = levelCamera<TView>("MapCamera", map, position + new Vector3(0f, 1.5f, 1f), 0f);
			camera.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
			camera.tag = "MainCamera";
			camera.enabled = false;
			camera.GetComponent<TView>().animCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			room.cinemaZone.extraCameras.Add(camera);
		}

		/// <summary>
		/// The prompts of the bike and the treadmill at the bottom of the screen: the foot to
		/// press next, left and right, and what the presses do.
		/// </summary>
		static void footPrompts(GameObject parent)
		{
			CanvasGroupFader prompt = hidden("FootPrompt", parent);
			prompt.transform.position = new Vector3(960f, 150f, 0f);
			GameObject go = prompt.gameObject;
			go.SetActive(false);
			var view = go.AddComponent<BicylePromptUIView>();
			view.Pedal = Text("PEDAL");
			view.Run = Text("RUN");
			view.Label = add("Label", go, typeof(RectTransform), typeof(Text)).GetComponent<Text>();
			view.Label.gameObject.AddComponent<MenuText>().MenuTextSO = view.Pedal;
			view.LeftFootButton = footButton("LeftFoot", go, -150f);
			view.RightFootButton = footButton("RightFoot", go, 150f);
			go.SetActive(true);
		}

		static BikePromptButton footButton(string name, GameObject parent, float x)
		{
			GameObject go = add(name, parent, typeof(RectTransform));
			go.transform.localPosition = new Vector3(x, 0f, 0f);
			var button = go.AddComponent<BikePromptButton>();
			button.Expo = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			button.SCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			return button;
		}
	}
}
