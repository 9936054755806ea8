// The act "Basement" and the way to the rover in the ship, InsideImperialise. In the corridor's front
// left corner the hatch down to the basement, with its lights, its sound and the camera on its ladder;
// at the foot of the ladder, in the basement, the power switch and the cable tripped over in the dark.
// In the kitchen the washing-up liquid and the rubber glove; in the airlock the air compressor that
// blows the glove up, where it lands on the floor; in engineering the park gate, sparking while the
// player is there, with its own camera, and the toolbox that gives the motorised screwdriver. The
// act's story steps, and the player's animator states the act waits on.
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Scripts.Dialogue;
using Assets.Scripts.Items;
using Beldetra.Common;
using Beldetra.Dialogue;
using Beldetra.InsideImperialise;
using Beldetra.ItemCollector;
using Beldetra.Story;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using NodeCanvas.DependencyGraph;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Signals = Calratec.DialogueTrees.DialogueSignalNodeSignals.SignalNodeSignals;

namespace Player
{
	public static partial class Scenes
	{
		/// <summary>
		/// The player's states in the act: the hatch opened, stuck in it, down its ladder and back
		/// up; the washing-up liquid squirted on it; the air compressor worked and the glove put on
		/// it; the gate opened with the glove; the power switch and the trip after it; the
		/// screwdriver taken from the toolbox, the cupboard unscrewed, the motor taken from it and
		/// the cupboard opened empty, and the motor given to Aled.
		/// </summary>
		static readonly string[] basementStates =
		{
			"Base Layer.Movement.Idle -HatchOpen-> Base Layer.Ladder.HatchOpen",
			"Base Layer.Ladder.HatchOpen -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -HatchStuck-> Base Layer.Ladder.HatchStuck",
			"Base Layer.Ladder.HatchStuck -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -LadderDescend-> Base Layer.Ladder.LadderDescend",
			"Base Layer.Ladder.LadderDescend -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -LadderAscend-> Base Layer.Ladder.LadderAscend",
			"Base Layer.Ladder.LadderAscend -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -FairyLiquid-> Base Layer.Interaction Gags.FairyLiquid",
			"Base Layer.Interaction Gags.FairyLiquid -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -Compressor-> Base Layer.Interaction Gags.Compressor",
			"Base Layer.Interaction Gags.Compressor -> Base Layer.Movement.Idle",
			"Base Layer.Interaction Gags.UseGloveAirCompressor -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -OpenGate-> Base Layer.Interaction Gags.OpenGate",
			"Base Layer.Interaction Gags.OpenGate -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -PowerSwitch-> Base Layer.Interaction Gags.PowerSwitch",
			"Base Layer.Interaction Gags.PowerSwitch -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -Trip-> Base Layer.Interaction Gags.Trip",
			"Base Layer.Interaction Gags.Trip -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -Toolbox-> Base Layer.Interaction Gags.Toolbox",
			"Base Layer.Interaction Gags.Toolbox -> Base Layer.Movement.Idle",
			"Base Layer.Interaction Gags.UnscrewCupboard -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -TakeMotor-> Base Layer.Interaction Gags.TakeMotor",
			"Base Layer.Interaction Gags.TakeMotor -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -OpenCupboardEmpty-> Base Layer.Interaction Gags.OpenCupboardEmpty",
			"Base Layer.Interaction Gags.OpenCupboardEmpty -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -GiveMotor-> Base Layer.Interaction Gags.GiveMotor",
			"Base Layer.Interaction Gags.GiveMotor -> Base Layer.Movement.Idle"
		};

		/// <summary>
		/// The act in the ship: its story, the hatch and its ladder, the washing-up liquid, the
		/// glove, the compressor, the gate, the toolbox, the power switch and the trip after it;
		/// and the ladder's clips, which carry the player down into the basement and back up.
		/// </summary>
		static void basement(GameObject bootstrap)
		{
			RuntimeAnimatorController english = bootstrap.GetComponentInChildren<Beldetra.Player.Move.PlayerMoveMono>().TheAnimator.runtimeAnimatorController;
			EngineHost.RootMotion(english, "Base Layer.Ladder.LadderDescend", null, 2.6f, null, 0f);
			EngineHost.RootMotion(english, "Base Layer.Ladder.LadderAscend", null, -2.6f, null, 0f);
			basementStory(bootstrap.GetComponentInChildren<DependencyGraphOwner>().behaviour);
			hatch(bootstrap, bootstrap.GetComponentInChildren<CorridorId>().GetComponent<ZoneView>());
			washyLiquid(bootstrap);
			rubberGlove(bootstrap);
			airCompressor(bootstrap);
			parkGate(bootstrap, bootstrap.GetComponentInChildren<EngineeringId>().GetComponent<ZoneView>());
			toolbox(bootstrap);
			powerSwitch(bootstrap, bootstrap.GetComponentInChildren<BasementId>().GetComponent<ZoneView>());
			cupboardMotor(bootstrap);
		}

		/// <summary>
		/// The act's story: the washing-up liquid and the glove to find; the hatch greased and the
		/// workout on the treadmill let English through it; the glove opens the gate, and with the
		/// basement open the power is reset, after which the cable is tripped over; the motor taken
		/// from the cupboard goes to Aled.
		/// </summary>
		static void basementStory(DependencyGraph graph)
		{
			storyChain(graph, storyNode(graph, StoryStates.HandDrivers), StoryStates.OpenHatch, StoryStates.UseFairyLiqudHatch);
			storyChain(graph, null, StoryStates.FindFairyLiqud);
			graph.ConnectNodes(storyNode(graph, StoryStates.FindFairyLiqud), storyNode(graph, StoryStates.UseFairyLiqudHatch));
			graph.ConnectNodes(storyNode(graph, StoryStates.UseFairyLiqudHatch), storyNode(graph, StoryStates.UnlockBasement));
			storyChain(graph, null, StoryStates.FindGlove, StoryStates.OpenGate);
			graph.ConnectNodes(storyNode(graph, StoryStates.UnlockBasement), storyNode(graph, StoryStates.ResetPower));
			graph.ConnectNodes(storyNode(graph, StoryStates.OpenGate), storyNode(graph, StoryStates.ResetPower));
			storyChain(graph, storyNode(graph, StoryStates.ResetPower), StoryStates.TripCable);
			storyChain(graph, storyNode(graph, StoryStates.FindGermanScrewdriver), StoryStates.FindMotor, StoryStates.UseMotorWithAled);
		}

		/// <summary>
		/// The hatch in the corridor's front left corner: its animator, opened with the player's,
		/// its lights, its sound when the player sticks in it, the camera on its ladder, which the
		/// corridor counts as its own, and its lines: before Aled has the drivers, opened, stuck in
		/// it and going down; the ladder at its foot in the basement, which the player climbs back
		/// up. The player stands at each facing the other, down to the south west.
		/// </summary>
		static void hatch(GameObject parent, ZoneView corridor)
		{
			GameObject hatch = activity<HatchItemId>("Hatch", parent, "HATCH", new Vector3(-2.8f, 0f, -2.8f), new Vector3(-2.4f, 0f, -2.4f), typeof(HighlightingSystem.Highlighter));
			hatch.GetComponentInChildren<ItemDestinationId>().transform.rotation = Quaternion.Euler(0f, 225f, 0f);
			animator(hatch, "Hatch", "Base Layer.idle", "Base Layer.idle -OpenHatch-> Base Layer.OpenHatch", "Base Layer.OpenHatch -> Base Layer.OpenIdle");
			GameObject dialogue = hatch.GetComponentInChildren<ItemDialogue>().gameObject;
			say<InteractDialogueTree>("Interact", dialogue, line(Characters.CE, "The hatch to the basement."));
			say<ExamineDialogueTree>("Examine", dialogue, line(Characters.CE, "A hatch in the floor. Aled's drivers work its lock."));
			var opened = tree<OpenHatchDialogue>("OpenHatch", hatch);
			var finished = node<SignalNode>(opened.behaviour, statement(opened.behaviour, null, line(Characters.CE, "Open at last. Now, down we go.")));
			finished.Signal = Signals.FinishOpenHatchDialogue;
			finished.WaitForCallback = false;
			say<HatchNoLubeDialogue>("Stuck", hatch, line(Characters.CE, "I'm stuck. It needs greasing, or I need a workout."));
			say<HatchLadderDescendDialogue>("Descend", hatch, line(Characters.CE, "Down to the basement."));
			add("HatchLight", hatch, typeof(Light), typeof(HatchLightItemId));
			GameObject indicator = add("Indicator", hatch, typeof(MeshRenderer));
			var light = indicator.AddComponent<HatchLightId>();
			light.Red = new Material((Shader)null) { name = "Red" };
			light.Green = new Material((Shader)null) { name = "Green" };
			sfx("HatchStuck", hatch, 1f).gameObject.AddComponent<HatchStuckSFXId>();
			UnityEngine.Camera camera = levelCamera<HatchLadderCameraView>("HatchLadderCamera", hatch, hatch.transform.position + new Vector3(0f, 2.5f, 1f), 60f);
			camera.tag = "MainCamera";
			camera.enabled = false;
			camera.GetComponent<HatchLadderCameraView>().animCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			corridor.cinemaZone.extraCameras.Add(camera);

			GameObject ladder = activity<HatchLadderItemId>("HatchLadder", parent, "LADDER", new Vector3(-4.7f, 0f, -4.7f), new Vector3(-4.24f, 0f, -4.24f), typeof(HighlightingSystem.Highlighter));
			ladder.GetComponentInChildren<ItemDestinationId>().transform.rotation = Quaternion.Euler(0f, 225f, 0f);
			say<ExamineDialogueTree>("Examine", ladder.GetComponentInChildren<ItemDialogue>().gameObject, line(Characters.CE, "The ladder back up to the corridor."));
		}

		/// <summary>
		/// The washing-up liquid by the kitchen's sink: its squirt, and its lines used on the hatch,
		/// on the mugs, the toilet and Aled.
		/// </summary>
		static void washyLiquid(GameObject parent)
		{
			GameObject bottle = grabItem<WashyLiquidItemId, ItemIconId>("WashyLiquid", parent);
			placeItem(bottle, new Vector3(7.5f, 0f, -1.8f), new Vector3(7.5f, 0f, -1f));
			var id = bottle.GetComponent<WashyLiquidItemId>();
			id.DisplayText = Text("WASHY LIQUID");
			id.ParticleEffect = add("Squirt", bottle, typeof(ParticleSystem));
			id.ParticleEffect.SetActive(false);
			add("EnglishPickUp", bottle);
			say<ExamineDialogueTree>("Examine", bottle.GetComponentInChildren<ItemDialogue>().gameObject, line(Characters.CE, "Washing-up liquid. Very slippery."));
			id.UseOnHatch = say<DTOwner>("UseOnHatch", bottle, line(Characters.CE, "A good squirt round the edges."));
			id.UseOnEmptyMug = say<DTOwner>("UseOnEmptyMug", bottle, line(Characters.CE, "It's clean enough."));
			id.UseOnFullAledMug = say<DTOwner>("UseOnFullAledMug", bottle, line(Characters.CE, "Aled would notice. Eventually."));
			id.UseOnToilet = say<DTOwner>("UseOnToilet", bottle, line(Characters.CE, "Bubbles in the toilet. No."));
			say<UseWashyLiquidAled>("UseOnAled", bottle, line(Characters.AJ, "I've had my bath this month, English."));
		}

		/// <summary>
		/// The rubber glove by the kitchen's door: its animator, on the compressor, blowing up and blown up
		/// on the floor, held by its machine that tells the glove when it is blown up; its icon
		/// small and large; where the player stands for it blown up; and its lines: looked at blown
		/// up, too small, on Aled and the cat litter, and after the gate.
		/// </summary>
		static void rubberGlove(GameObject parent)
		{
			GameObject glove = grabItem<RubberGloveItemId, RubberGloveIcon>("Glove", parent);
			placeItem(glove, new Vector3(5.8f, 0f, -2f), new Vector3(5.8f, 0f, -1.2f));
			var id = glove.GetComponent<RubberGloveItemId>();
			id.DisplayText = Text("RUBBER GLOVE");
			Animator theAnimator = glove.GetComponent<Animator>();
			theAnimator.runtimeAnimatorController = EngineHost.AnimatorController("Glove", "Base Layer.idle",
				"Base Layer.compressor -compressor-> Base Layer.blowup",
				"Base Layer.blowup -> Base Layer.blownup");
			glove.AddComponent<RubberGloveAnimatorMachine>()._animator = theAnimator;
			GameObject icon = glove.GetComponentInChildren<RubberGloveIcon>().gameObject;
			add("Deactivated", icon, typeof(RectTransform), typeof(Image), typeof(ItemDeactivatedIconId));
			var iconId = icon.GetComponent<RubberGloveIcon>();
			iconId.Small = Sprite.Create(null, new Rect(0f, 0f, 64f, 64f), Vector2.zero);
			iconId.Large = Sprite.Create(null, new Rect(0f, 0f, 128f, 128f), Vector2.zero);
			iconId.SmallDeactive = iconId.Small;
			iconId.LargeDeactive = iconId.Large;
			add("EnglishPickUp", glove);
			id.InflatedDestination = add("InflatedDestination", parent).transform;
			id.InflatedDestination.position = new Vector3(4f, 0f, -4.5f);
			say<ExamineDialogueTree>("Examine", glove.GetComponentInChildren<ItemDialogue>().gameObject, line(Characters.CE, "A rubber glove. Insulated."));
			id.LargeExamineDialogue = say<DTOwner>("LargeExamine", glove, line(Characters.CE, "A glove the size of a man."));
			id.TooSmallDialogue = say<DTOwner>("TooSmall", glove, line(Characters.CE, "It's too small for that."));
			id.UseOnAledDialogue = say<DTOwner>("UseOnAled", glove, line(Characters.AJ, "Not now, English, I'm not a cow."));
			id.UseKittyLitter = say<DTOwner>("UseKittyLitter", glove, line(Characters.CE, "Big enough for the litter now. Still no."));
			say<RubberGloveGateDialogue>("Gate", glove, line(Characters.CE, "Shocking. But it's open."));
		}

		/// <summary>
		/// The air compressor in the airlock: its valve with the air it lets out, its sounds, the
		/// pivot the glove goes on, where the blown up glove lands, and its lines, with the
		/// player's putting the glove on it.
		/// </summary>
		static void airCompressor(GameObject parent)
		{
			GameObject compressor = activity<AirCompressorItemId>("AirCompressor", parent, "AIR COMPRESSOR", new Vector3(6.4f, 0f, -3.3f), new Vector3(6.4f, 0f, -4f), typeof(HighlightingSystem.Highlighter));
			var id = compressor.GetComponent<AirCompressorItemId>();
			GameObject dialogue = compressor.GetComponentInChildren<ItemDialogue>().gameObject;
			say<ExamineDialogueTree>("Examine", dialogue, line(Characters.CE, "The air compressor."));
			say<InteractDialogueTree>("Interact", dialogue, line(Characters.CE, "Let's give it some air.", 0.5f));
			id.GloveUsed = gag<DTOwner>("GloveUsed", compressor, "Base Layer.Interaction Gags.UseGloveAirCompressor", line(Characters.CE, "Glove on the nozzle."));
			id.GlovePivot = add("GlovePivot", compressor).transform;
			id.GlovePivot.localPosition = new Vector3(0f, 1f, 0f);
			var valve = add("Valve", compressor).AddComponent<CompressorValve>();
			valve.ValveTransform = valve.transform;
			valve.AirParticleEffect = add("Air", compressor, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
			valve.AirParticleEffect.gameObject.SetActive(false);
			id.Valve = valve;
			id.GloveGroundPosition = add("GloveGroundPosition", parent).transform;
			id.GloveGroundPosition.position = new Vector3(4f, 0f, -5.2f);
			id.SFXSource = sfx("CompressorSound", compressor, 2f);
			id.SFXAudioClipWithGlove = clip("CompressorGlove", 2f);
			id.SFXNoGlove = clip("CompressorAir", 2f);
		}

		/// <summary>
		/// The park gate in engineering: its animator, swinging open, its obstacle, its sparks shown
		/// while the player is in engineering, the camera that looks at it as the glove opens it,
		/// which engineering counts as its own, and the scream it gives.
		/// </summary>
		static void parkGate(GameObject parent, ZoneView engineering)
		{
			GameObject gate = activity<ParkGateItemId>("ParkGate", parent, "GATE", new Vector3(-2f, 0f, -5.3f), new Vector3(-2f, 0f, -4.6f), typeof(HighlightingSystem.Highlighter));
			animator(gate, "ParkGate", "Base Layer.closed", "Base Layer.closed -OpenGate-> Base Layer.open", "Base Layer.open -> Base Layer.opened");
			gate.GetComponentInChildren<ItemMouseColliderId>().gameObject.AddComponent<ItemClickableView>();
			add("Obstacle", gate, typeof(NavMeshObstacle), typeof(GateId));
			add("Sparks", gate, typeof(ParticleSystem), typeof(GateSparks));
			GameObject dialogue = gate.GetComponentInChildren<ItemDialogue>().gameObject;
			say<ExamineDialogueTree>("Examine", dialogue, line(Characters.CE, "The gate. It's live, by the sparks."));
			say<InteractDialogueTree>("Interact", dialogue, line(Characters.CE, "Not with my bare hands."));
			gate.GetComponent<ParkGateItemId>().ScreamDialogue = say<DTOwner>("Scream", gate, line(Characters.CE, "Aaargh!", 0.5f));
			UnityEngine.Camera camera = levelCamera<ParkGateCamera>("ParkGateCamera", gate, gate.transform.position + new Vector3(0f, 2f, 2f), 30f);
			camera.transform.rotation = Quaternion.Euler(30f, 180f, 0f);
			camera.tag = "MainCamera";
			camera.enabled = false;
			engineering.cinemaZone.extraCameras.Add(camera);
		}

		/// <summary>
		/// The toolbox at the back of engineering, which gives the motorised screwdriver the first
		/// time it is opened, looked at as it comes out, then only its line.
		/// </summary>
		static void toolbox(GameObject parent)
		{
			GameObject box = activity<ToolboxItemId>("Toolbox", parent, "TOOLBOX", new Vector3(-1.2f, 0f, -4.6f), new Vector3(-1.2f, 0f, -3.9f), typeof(HighlightingSystem.Highlighter));
			animator(box, "Toolbox", "Base Layer.closed", "Base Layer.closed -Toolbox-> Base Layer.open", "Base Layer.open -> Base Layer.opened");
			GameObject dialogue = box.GetComponentInChildren<ItemDialogue>().gameObject;
			say<ExamineDialogueTree>("Examine", dialogue, line(Characters.CE, "Aled's toolbox."));
			say<InteractDialogueTree>("Interact", dialogue, line(Characters.CE, "Nothing else in there I need."));
			GameObject screwdriver = parent.GetComponentInChildren<ScrewdriverItemId>().gameObject;
			say<ExamineDialogueTree>("Examine", screwdriver.GetComponentInChildren<ItemDialogue>().gameObject, line(Characters.CE, "A German motorised screwdriver."));
		}

		/// <summary>
		/// The power switch in the basement, with its line, which resets the power only once the
		/// story asks for it; then the cable the player trips over in the dark, the trip's camera
		/// and sound, which the basement counts as its own, and the lines after it.
		/// </summary>
		static void powerSwitch(GameObject parent, ZoneView basement)
		{
			GameObject power = activity<PowerSwitchItemId>("PowerSwitch", parent, "POWER SWITCH", new Vector3(-4.1f, 0f, -5f), new Vector3(-3.45f, 0f, -5f), typeof(HighlightingSystem.Highlighter));
			GameObject dialogue = power.GetComponentInChildren<ItemDialogue>().gameObject;
			say<ExamineDialogueTree>("Examine", dialogue, line(Characters.CE, "The ship's main power switch."));
			say<InteractDialogueTree>("Interact", dialogue, line(Characters.CE, "Off and on again.", 0.5f));

			GameObject trip = add("TripSequence", parent);
			var trigger = trip.AddComponent<TripSequenceTrigger>();
			trigger.TripSfx = add("TripSound", trip, typeof(AudioSource)).AddComponent<TripMachineDownSfx>();
			trigger.TripSfx.Clip = clip("TripSound", 2f);
			trigger.TripSfx.AudioSettings = trigger.TripSfx.gameObject.AddComponent<AudioSourceSettings>();
			GameObject cable = add("TripWire", parent, typeof(TripWireId));
			cable.transform.position = new Vector3(-4f, 0f, -4.8f);
			animator(cable, "TripWire", "Base Layer.idle", "Base Layer.idle -Trip-> Base Layer.trip");
			UnityEngine.Camera camera = levelCamera<PowerTripCamera>("PowerTripCamera", parent, new Vector3(-4f, 3f, -2f), 45f);
			camera.tag = "MainCamera";
			camera.enabled = false;
			animator(camera.gameObject, "PowerTripCamera", "Base Layer.idle", "Base Layer.idle -Trip-> Base Layer.trip");
			basement.cinemaZone.extraCameras.Add(camera);
			var afterTrip = tree<AfterTripDialogueId>("AfterTrip", trip);
			statement(afterTrip.behaviour, statement(afterTrip.behaviour, null, line(Characters.CE, "Who left that cable there?")),
				line(Characters.CE, "And what was that in the cupboard?"));
		}

		/// <summary>
		/// What the cupboard holds for the act: the English motor inside it, shown as it is taken
		/// out, with its animator, the pivot of the player's left hand and Aled's line when he is
		/// given it, which starts the rover game; the ring girl who moves in once the cable is
		/// tripped over, and where she stands on the motor; the cupboard's door, its sounds as it
		/// opens with her or without, and the lines as the motor is taken.
		/// </summary>
		static void cupboardMotor(GameObject parent)
		{
			GameObject cupboard = parent.GetComponentInChildren<CupboardItemId>().gameObject;
			var id = cupboard.GetComponent<CupboardItemId>();
			id.TakeMotorDialogue = say<DTOwner>("TakeMotor", cupboard, line(Characters.CE, "A motor! Made in England, too."));
			id.TakeMotorFinishedDialogue = say<DTOwner>("TakeMotorFinished", cupboard, line(Characters.CE, "Aled can put that in the rover."));
			id.OpenSFXGirl = sfx("OpenCupboardGirl", cupboard, 2f);
			id.OpenSFXNoGirl = sfx("OpenCupboard", cupboard, 1f);
			if (cupboard.GetComponentInChildren<CupboardDoorId>() == null)
			{
				add("Door", cupboard, typeof(CupboardDoorId));
			}
			GameObject ringGirl = add("RingGirl", cupboard, typeof(RGId));
			animator(ringGirl, "RingGirl", "Base Layer.idle", "Base Layer.idle -Trip-> Base Layer.trip", "Base Layer.trip -> Base Layer.inCupboard", "Base Layer.inCupboard -TakeMotor-> Base Layer.takeMotor");

			GameObject motor = grabItem<EnglishMotorItemId, ItemIconId>("EnglishMotor", parent);
			placeItem(motor, cupboard.transform.position + new Vector3(0f, 1f, 0f), cupboard.GetComponentInChildren<ItemDestinationId>().transform.position);
			motor.GetComponent<EnglishMotorItemId>().DisplayText = Text("MOTOR");
			animator(motor.GetComponentInChildren<ItemRenderId>().gameObject, "Motor", "Base Layer.Idle");
			add("LeftHandPivot", motor, typeof(MotorEngLeftHandPivotId));
			add("RGMotorPosition", motor, typeof(RGMotorPositionId));
			add("EnglishPickUp", motor);
			say<ExamineDialogueTree>("Examine", motor.GetComponentInChildren<ItemDialogue>().gameObject, line(Characters.CE, "An English motor. Built to last."));
			var given = tree<UseMotorOnAled>("UseMotorOnAled", motor);
			DialogueTree graph = given.behaviour;
			var start = node<SignalNode>(graph, progress(graph, statement(graph, statement(graph, null,
				line(Characters.CE, "Aled, an English motor for the rover.")),
				line(Characters.AJ, "Now that's a motor. Let's get her going.")),
				StoryStates.UseMotorWithAled));
			start.Signal = Signals.StartRoverCutscene;
			start.WaitForCallback = false;
			motor.SetActive(false);
		}
	}
}
