// The planet's surface, OutsideImperialise: the plateau the ship lands on, at the height the game puts
// the player the first time (82.7, 7.07, 29.2), 30 m along x from 70 to 100 and 20 m deep from z 20 to
// 40, seen from the main camera at (85, 22, 12) looking 45 degrees down toward +z. It is one camera zone,
// the landing zone, in three regions a third of it each, where Aled goes when the player walks in: by
// the ship at the left, by the supply crate in the middle, by the French camp at the right. The ship
// stands at the back left, the crate at the back of the middle with the cliff's edge and its ladder
// behind it; Antoine and Pierre wait past the camp's edge at x 94, where the French flagpole stands
// at the front.
using System.Collections.Generic;
using Assets.Beldetra.IoC.Cinema;
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Common;
using Beldetra.Common;
using Beldetra.Dialogue;
using Beldetra.ItemCollector;
using Beldetra.Player.Move;
using Beldetra.Story;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using NodeCanvas.BehaviourTrees;
using NodeCanvas.Conditions;
using NodeCanvas.DependencyGraph;
using RootMotion.FinalIK;
using UnityEngine;
using UnityEngine.AI;
using Signals = Calratec.DialogueTrees.DialogueSignalNodeSignals.SignalNodeSignals;

namespace Player
{
	public static partial class Scenes
	{
		const float plateau = 7.068f;

		/// <summary>
		/// A spot on the plateau.
		/// </summary>
		static Vector3 ground(float x, float z)
		{
			return new Vector3(x, plateau, z);
		}

		static void outsideImperialise()
		{
			level<OutsideImperialiseBootstrap>("OutsideImperialise", bootstrap =>
			{
				storyGraph(bootstrap);
				outsideStory(bootstrap);
				PlayerMoveMono english = player(bootstrap);
				english.transform.position = ground(82.72f, 29.2f);
				english.tag = "Player";
				var moves = english.gameObject.AddComponent<DialogueAnimationView>();
				moves._animator = english.TheAnimator;
				moves.Character = Characters.CE;
				mainCamera(bootstrap, new Vector3(85f, plateau + 15f, 12f), 45f);
				floor(bootstrap, ground(85f, 30f), new Vector3(30f, 0f, 20f));
				add("ItemHolding", bootstrap, typeof(ItemHoldingId)).transform.position = new Vector3(0f, -100f, 0f);
				inventory(bootstrap);
				add("InitTemplate", bootstrap, typeof(InitTemplate));
				cinema(bootstrap);
				defaultDialogues(bootstrap);
				landingZone(bootstrap);
				shipOutside(bootstrap);
				aledOutside(bootstrap);
				outsideLadder(bootstrap);
				supplyCrate(bootstrap);
				frenchEncounter(bootstrap);
				flagpole(bootstrap);
				firstRencontreOutside(bootstrap);
			}, walkingUI);
		}

		/// <summary>
		/// The surface's story, in place of the graph asset's nodes: the landing, then the crate
		/// opened, the French camp seen through the binoculars and the French met; and the act
		/// First Rencontre.
		/// </summary>
		static void outsideStory(GameObject parent)
		{
			DependencyGraph graph = parent.GetComponentInChildren<DependencyGraphOwner>().behaviour;
			storyChain(graph, null, StoryStates.LandOnPlanet, StoryStates.OpenCrate, StoryStates.LookBinoculars, StoryStates.EncounterFrench);
			firstRencontreStory(graph);
		}

		/// <summary>
		/// The landing zone: its camera above the plateau and its three regions, each a box over a
		/// third of it under the sub-region that names the spot Aled goes to in it.
		/// </summary>
		static void landingZone(GameObject parent)
		{
			GameObject go = add("LandingZone", parent, typeof(LandingZoneAiZoneId));
			var zone = go.AddComponent<ZoneView>();
			zone.cinemaZone.camera = levelCamera("LandingZoneCamera", go, new Vector3(85f, plateau + 15f, 12f), 45f);
			zone.cinemaZone.extraCameras = new List<UnityEngine.Camera>();
			zone.cinemaZone.complexLights.realTimeLighting = add("Lights", go).transform;
			region(zone, "ShipSide", 75f, ground(75f, 31f));
			region(zone, "CrateSide", 85f, ground(85f, 29f));
			region(zone, "Camp", 95f, ground(92f, 28f));
			GameObject selector = add("RegionPointSelector", parent, typeof(MeshFilter));
			selector.AddComponent<RegionPointSelectorId>().meshFilter = selector.GetComponent<MeshFilter>();
		}

		static void region(ZoneView zone, string name, float x, Vector3 aledSpot)
		{
			GameObject subRegion = add(name, zone.gameObject);
			var ai = subRegion.AddComponent<AiSubRegionId>();
			ai.DesignatedPoint = add("AledSpot", subRegion).transform;
			ai.DesignatedPoint.position = aledSpot;
			var box = add(name, subRegion, typeof(BoxCollider)).GetComponent<BoxCollider>();
			box.transform.position = ground(x, 30f);
			box.size = new Vector3(10f, 3f, 20f);
			box.center = new Vector3(0f, 1.5f, 0f);
			box.isTrigger = true;
			box.tag = "CineCol";
			zone.cinemaZone.cinemaRegions.Add(new CinemaRegion { collider = box, cameraPosition = zone.cinemaZone.camera.transform, mouseNavigation = new List<Navigation>() });
		}

		/// <summary>
		/// The ship from outside, at the back left: its animator (landing, the hatch opening and
		/// closing), the line Aled says while the French haven't been met, and the one the player
		/// says going back in; where the player comes out of the airlock and first stands on the
		/// planet.
		/// </summary>
		static void shipOutside(GameObject parent)
		{
			GameObject ship = standardItem<ImperialiseOutsideItemId>("ImperialiseOutside", parent, typeof(HighlightingSystem.Highlighter));
			placeItem(ship, ground(74f, 36f), ground(74f, 34f));
			itemColliders(ship);
			ship.GetComponent<ImperialiseOutsideItemId>().DisplayText = Text("IMPERIALISE");
			animator(ship, "ImperialiseOutside", "Base Layer.idle",
				"Base Layer.idle -Landing-> Base Layer.landing",
				"Base Layer.landing -> Base Layer.idle",
				"Base Layer.idle -open-> Base Layer.open",
				"Base Layer.open -> Base Layer.open_idle",
				"Base Layer.open_idle -!open-> Base Layer.close",
				"Base Layer.close -> Base Layer.idle");
			GameObject dialogue = add("Dialogue", ship, typeof(ItemDialogue));
			say<InteractDialogueTree>("Interact", dialogue, line(Characters.CE, "Home sweet home."));
			ship.GetComponent<ImperialiseOutsideItemId>().CantReturnDialogue = say<DTOwner>("CantReturn", ship, line(Characters.AJ, "Not yet, English. We've a planet to claim."));
			Transform exit = add("ExitAirlockDestination", parent, typeof(ImpOutExitAirlockDestinationId)).transform;
			exit.position = ground(74f, 34f);
			exit.rotation = Quaternion.Euler(0f, 180f, 0f);
			add("FirstOnPlanet", parent, typeof(PlayerFirstOnPlanetPositionId)).transform.position = ground(76f, 31f);
		}

		/// <summary>
		/// Aled on the surface: the item the player talks to, who walks by root motion, with his
		/// animator, nav agent and obstacle, body IK, the trigger that tells him the player is
		/// beside him and which region he is in, his hand and head; the spot his region controller
		/// moves, the checkers of whether he is in view; and his dialogue: the frog and then the
		/// cheese handed back while the player needs them, else the line that marks the landing.
		/// </summary>
		static void aledOutside(GameObject parent)
		{
			GameObject aled = add("Aled", parent, typeof(NavMeshAgent), typeof(NavMeshObstacle), typeof(FullBodyBipedIK), typeof(AudioSource), typeof(HighlightingSystem.Highlighter));
			aled.transform.position = ground(84f, 31f);
			aled.AddComponent<Rigidbody>().isKinematic = true;
			aled.GetComponent<NavMeshAgent>().speed = 1.5f;
			Animator theAnimator = animator(aled, "AledSurface", "Movement.walking",
				"Movement.walking -SHOULD_TURN-> Base Layer.Turn Blend Tree",
				"Base Layer.Turn Blend Tree -> Movement.walking",
				"Movement.walking -ShipExit-> Base Layer.Open Door.ShipExit",
				"Base Layer.Open Door.ShipExit -> Movement.walking",
				"Movement.walking -Binoculars-> Base Layer.Binoculars.Binoculars",
				"Base Layer.Binoculars.Binoculars -BinocularsLook-> Base Layer.Binoculars.UseBinocularsIdle",
				"Base Layer.Binoculars.Binoculars -> Movement.walking",
				"Base Layer.Binoculars.UseBinocularsIdle -TurnOnSpot-> Movement.walking",
				"Base Layer.Binoculars.UseBinocularsIdle -SHOULD_TURN-> Base Layer.Turn Blend Tree",
				"Base Layer.Movement.HandFrog -> Movement.walking",
				"Base Layer.Movement.HandCheese -> Movement.walking");
			EngineHost.RootMotion(theAnimator.runtimeAnimatorController, "Movement.walking", "Speed", 1.5f, "RotateAngle", 2f);
			EngineHost.RootMotion(theAnimator.runtimeAnimatorController, "Base Layer.Turn Blend Tree", null, 0f, "TurnAngle", 1f);
			add("ItemTransform", aled, typeof(ItemTransformId));
			add("ItemDestination", aled, typeof(ItemDestinationId));
			add("BehaviourTree", aled, typeof(BehaviourTreeOwner));
			var collider = add("ItemCollider", aled, typeof(BoxCollider), typeof(AledItemColliderId)).GetComponent<BoxCollider>();
			collider.tag = "InteractiveItem";
			collider.isTrigger = true;
			collider.size = new Vector3(1f, 2f, 1f);
			collider.center = new Vector3(0f, 1f, 0f);
			add("ItemMouseCollider", aled, typeof(BoxCollider), typeof(ItemMouseColliderId)).GetComponent<BoxCollider>().size = new Vector3(0.6f, 2f, 0.6f);
			add("MeshOnCameraChecker", aled, typeof(AledMeshOnCameraChecker));
			add("LeftHand", aled, typeof(AledLeftHandId));
			aled.AddComponent<AledMoverId>();
			aled.AddComponent<AledMoveCloserToPlayerPositionerId>();
			face(aled, Characters.AJ, theAnimator, aled.GetComponent<AudioSource>());
			var moves = aled.AddComponent<DialogueAnimationView>();
			moves._animator = theAnimator;
			moves.Character = Characters.AJ;
			var aledId = aled.AddComponent<AledOutsideItemId>();
			aledId.DisplayText = Text("ALED");
			aledId.AledTransform = aled.transform;
			aledId.HeadTransform = add("Head", aled).transform;
			aledId.FootIk = add("Grounder", aled, typeof(GrounderFBBIK)).AddComponent<PlayerMoveGrounder>();
			GameObject dialogue = add("Dialogue", aled, typeof(ItemDialogue));
			var talk = tree<TalkDialogueTree>("Talk", dialogue);
			DialogueTree graph = talk.behaviour;
			var needsFrog = condition(graph, null, new CheckFrog());
			var needsCheese = condition(graph, handBack(graph, needsFrog, "Your frog, English. It hopped back my way.", "Base Layer.Movement.HandFrog", "Base Layer.Inventory.GrabFrog"), new CheckCheese());
			graph.ConnectNodes(needsFrog, needsCheese);
			handBack(graph, needsCheese, "And the cheese. Don't lose it again.", "Base Layer.Movement.HandCheese", "Base Layer.Inventory.GrabCheese");
			progress(graph, statement(graph, statement(graph, needsCheese,
				line(Characters.AJ, "Well, English, we've landed.")),
				line(Characters.CE, "One small step for a man.")), StoryStates.LandOnPlanet);
			say<InteractDialogueTree>("Interact", dialogue, line(Characters.AJ, "Lovely day for it."));
			add("Destination", add("Destinations", parent), typeof(AledRegionDestinationId));
			add("DummyMeshOnCameraChecker", parent, typeof(DummyAledMeshOnCameraChecker));
		}

		/// <summary>
		/// A node of a dialogue that moves the story on to a state.
		/// </summary>
		static ProgressStory progress(DialogueTree tree, NodeCanvas.Framework.Node after, StoryStates state)
		{
			var progressed = node<ProgressStory>(tree, after);
			typeof(ProgressStory).GetField("storyState", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(progressed, state);
			return progressed;
		}

		/// <summary>
		/// A node of a dialogue that plays a state of a character's animator for its length.
		/// </summary>
		static AnimationNode animation(DialogueTree tree, NodeCanvas.Framework.Node after, Characters character, string state, float seconds)
		{
			var played = node<AnimationNode>(tree, after);
			var clip = new CharacterAnimation { Character = character, Animation = new AnimationClip { name = state }, Length = seconds };
			typeof(AnimationNode).GetField("chrAnimation", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(played, clip);
			return played;
		}

		/// <summary>
		/// What is said when the binoculars come out of the crate: Aled takes them from the player
		/// and raises them at the cliff's edge, spots the French camp, and the camera finds the
		/// ladder down the cliff.
		/// </summary>
		static DTOwner binocularDialogue(GameObject crate)
		{
			var owner = tree<DTOwner>("BinocularDialogue", crate);
			DialogueTree graph = owner.behaviour;
			var spotted = statement(graph, animation(graph, animation(graph, statement(graph, null,
				line(Characters.AJ, "Binoculars! Give them here.")),
				Characters.CE, "Base Layer.Interaction Gags.Binoculars", 1f),
				Characters.AJ, "Base Layer.Binoculars.Binoculars", 1f),
				line(Characters.AJ, "There's a camp down there. French, by the look of it."));
			var ladder = node<SwitchCameraNode>(graph, spotted);
			ladder.Camera = CutsceneCameras.CliffLadderCamera;
			statement(graph, ladder, line(Characters.CE, "And a ladder down the cliff."));
			return owner;
		}

		/// <summary>
		/// The ladder down the cliff behind the crate, which the binoculars find: hidden until then,
		/// with its animator, the link that takes Aled down it, where its button stands at the top and
		/// at the bottom, and where Aled starts and ends on it.
		/// </summary>
		static void outsideLadder(GameObject parent)
		{
			GameObject ladder = standardItem<OutsideLadderId>("OutsideLadder", parent, typeof(HighlightingSystem.Highlighter));
			placeItem(ladder, ground(90f, 39f), ground(90f, 38f));
			itemColliders(ladder);
			add("OffMeshLink", ladder, typeof(OffMeshLink), typeof(ItemOffMeshLinkId));
			add("BottomButton", ladder, typeof(OutsideLadderBottomButtonPositionId)).transform.position = new Vector3(90f, 0f, 40f);
			add("TopButton", ladder, typeof(OutsideLadderTopButtonPositionId)).transform.position = ground(90f, 39f);
			add("AledTopStart", ladder, typeof(OutsideLadderTopStartPositionId)).transform.position = ground(91f, 37f);
			add("AledTop", ladder, typeof(OutsideLadderTopDestinationId)).transform.position = ground(90f, 38.5f);
			add("AledBottom", ladder, typeof(OutsideLadderBottomDestinationId)).transform.position = new Vector3(90f, 0f, 40.5f);
			var ladderId = ladder.GetComponent<OutsideLadderId>();
			ladderId._animator = animator(ladder, "OutsideLadder", "idle");
			ladderId.DoorIn = Text("CLIMB DOWN");
			ladderId.DoorOut = Text("CLIMB UP");
			add("CliffLadderCamera", ladder, typeof(UnityEngine.Camera)).AddComponent<CutsceneCameraView>().Camera = CutsceneCameras.CliffLadderCamera;
			ladder.SetActive(false);
		}

		/// <summary>
		/// The supply crate at the back of the middle region, with the binoculars in it: its
		/// animator and camera, where Aled waits while it is opened and where he goes after, by the
		/// cliff's edge, where the player stands to look through the binoculars, and its lines.
		/// </summary>
		static void supplyCrate(GameObject parent)
		{
			GameObject crate = standardItem<SupplyCrateItemId>("SupplyCrate", parent, typeof(HighlightingSystem.Highlighter));
			placeItem(crate, ground(86f, 36f), ground(86f, 35f));
			itemColliders(crate);
			animator(crate, "SupplyCrate", "Base Layer.idle", "Base Layer.idle -OpenCrate-> Base Layer.open");
			var crateId = crate.GetComponent<SupplyCrateItemId>();
			crateId.DisplayText = Text("SUPPLY CRATE");
			add("AledDestination", crate, typeof(SupplyCrateAledDestinationId)).transform.position = ground(88f, 37.5f);
			add("AledDestinationDuringPlayerInteraction", crate, typeof(SupplyCrateAledDestinationDuringPlayerInteractionId)).transform.position = ground(84f, 35f);
			add("AledLadderDestination", crate, typeof(SupplyCrateAledLadderDestinationId)).transform.position = ground(89f, 38f);
			crateId.EnglishLookBinocularDestination = add("LookBinoculars", crate).transform;
			crateId.EnglishLookBinocularDestination.position = ground(87f, 37.5f);
			GameObject camera = add("SupplyCrateCam", crate, typeof(UnityEngine.Camera), typeof(SupplyCrateCamView));
			camera.transform.position = ground(86f, 33f) + Vector3.up * 2f;
			GameObject dialogue = add("Dialogue", crate, typeof(ItemDialogue));
			say<InteractDialogueTree>("Interact", dialogue, line(Characters.CE, "Let's see what they packed.", 0.8f));
			crateId.BinocularDialogue = binocularDialogue(crate);
			crateId.AlreadyUsedDialogue = say<DTOwner>("AlreadyUsedDialogue", crate, line(Characters.CE, "It's empty now."));
			GameObject binoculars = add("Binoculars", crate);
			add("ActivePivot", add("PivotArea", binoculars, typeof(ItemPivotAreaId)), typeof(ItemActivePivotId));
			add("DefaultPivot", binoculars, typeof(ItemDefaultPivotRefId));
			var binocularsId = binoculars.AddComponent<BinocularItemId>();
			binocularsId.AledHandPivot = add("AledHandPivot", binoculars).transform;
			binocularsId.EnglishHandPivot = add("EnglishHandPivot", binoculars).transform;
		}

		/// <summary>
		/// The French camp's edge at x 94: walking in while the French are to be met stops the
		/// player where Antoine and Pierre come to meet them, with Aled beside; the dialogue marks
		/// the French met, and Antoine goes back to his lounger by the camp and Pierre to the camp.
		/// </summary>
		static void frenchEncounter(GameObject parent)
		{
			GameObject go = add("FrenchEncounter", parent, typeof(BoxCollider));
			go.transform.position = ground(97f, 30f);
			var edge = go.GetComponent<BoxCollider>();
			edge.isTrigger = true;
			edge.size = new Vector3(6f, 3f, 20f);
			edge.center = new Vector3(0f, 1.5f, 0f);
			var encounter = go.AddComponent<FrenchEncounter>();
			encounter.EncounterDestination = add("EncounterDestination", go).transform;
			encounter.EncounterDestination.position = ground(95.5f, 30f);
			encounter.EncounterDestination.rotation = Quaternion.Euler(0f, 90f, 0f);
			encounter.RunAwayDestination = add("RunAwayDestination", go).transform;
			encounter.RunAwayDestination.position = ground(89f, 30f);
			encounter.Dialogue = tree<DTOwner>("Dialogue", go);
			DialogueTree graph = encounter.Dialogue.behaviour;
			progress(graph, statement(graph, statement(graph, statement(graph, null,
				line(Characters.AB, "Halte! This planet is French.")),
				line(Characters.CE, "We only popped out for a look.")),
				line(Characters.AB, "Then look from over there, English.")), StoryStates.EncounterFrench);
			add("AledStart", go, typeof(AledFrenchEncounterStartDestinationId)).transform.position = ground(93f, 31f);
			add("AledEnd", go, typeof(AledFrenchEncounterEndDestinationId)).transform.position = ground(94f, 31.5f);
			add("AledRunAway", go, typeof(AledFrenchEncounterRunAwayDestinationId)).transform.position = ground(88f, 31f);
			antoine(parent);
			pierre(parent);
		}

		/// <summary>
		/// A Frenchman of the camp: an item with its animator, the agent his mover plans with, the
		/// view that plays a dialogue's animations for him and his face that says his lines.
		/// </summary>
		static GameObject frenchman<T>(string name, GameObject parent, Characters who, Vector3 position, params string[] transitions) where T : ItemId
		{
			GameObject go = standardItem<T>(name, parent, typeof(NavMeshAgent), typeof(AudioSource), typeof(HighlightingSystem.Highlighter));
			placeItem(go, position, position - Vector3.right);
			itemColliders(go);
			go.GetComponent<T>().DisplayText = Text(name.ToUpper());
			Animator theAnimator = animator(go, name + "Surface", "Base Layer.Movement.walking", transitions);
			var moves = go.AddComponent<DialogueAnimationView>();
			moves._animator = theAnimator;
			moves.Character = who;
			face(go, who, theAnimator, go.GetComponent<AudioSource>());
			return go;
		}

		/// <summary>
		/// Antoine, on his lounger by the camp with his wine glass, in reach from where he doesn't
		/// shoot: where he meets the player and where he leaves by, his gun's and the cheese's
		/// sounds, his shooting (at the player, at cheese and at a rock) after which he reclines
		/// again, and his lines.
		/// </summary>
		static void antoine(GameObject parent)
		{
			GameObject go = frenchman<AntoineItemId>("Antoine", parent, Characters.AB, ground(99f, 37f),
				"Base Layer.shoot.shoot -> Base Layer.recline",
				"Base Layer.shoot.shootCheese -> Base Layer.recline",
				"Base Layer.shoot.shootRock -> Base Layer.recline");
			go.GetComponentInChildren<ItemColliderId>().GetComponent<BoxCollider>().size = new Vector3(6f, 1f, 6f);
			var id = go.GetComponent<AntoineItemId>();
			id.Antoine = go.transform;
			id.Mover = characterMover<AntoineMover>(go);
			id.LeftHand = add("LeftHand", go).transform;
			id.EncounterPosition = add("EncounterPosition", parent).transform;
			id.EncounterPosition.position = ground(98f, 30f);
			id.EncounterPosition.rotation = Quaternion.Euler(0f, 270f, 0f);
			id.ChaiseLounge = add("ChaiseLounge", parent).transform;
			id.ChaiseLounge.position = ground(99f, 37f);
			id.ChaiseLounge.rotation = Quaternion.Euler(0f, 270f, 0f);
			id.ExitDestination = add("AntoineExit", parent).transform;
			id.ExitDestination.position = ground(105f, 37f);
			id.GunshotSFX = sound("Gunshot", go, 1f);
			id.CheeseSFX = sound("CheeseShot", go, 1f);
			id.ShootDialogue = tree<DTOwner>("ShootDialogue", go);
			statement(id.ShootDialogue.behaviour, animation(id.ShootDialogue.behaviour, null, Characters.AB, "Base Layer.shoot.shoot", 1f), line(Characters.AB, "Non! Stay back, English!"));
			id.AfterInteract = say<DTOwner>("AfterInteract", go, line(Characters.AB, "Do not touch, English."));
			id.AfterTalk = say<DTOwner>("AfterTalk", go, line(Characters.AB, "I am busy with my wine."));
			add("Wineglass", parent, typeof(WineglassId)).transform.position = ground(99.5f, 37.5f);
		}

		/// <summary>
		/// Pierre, at the camp: where he meets the player and where he goes back to.
		/// </summary>
		static void pierre(GameObject parent)
		{
			GameObject go = frenchman<PierreOutsideItemId>("Pierre", parent, Characters.PM, ground(99f, 33f));
			var id = go.GetComponent<PierreOutsideItemId>();
			id.Pierre = go.transform;
			id.Mover = characterMover<PierreMover>(go);
			id.EncounterPosition = add("PierreEncounterPosition", parent).transform;
			id.EncounterPosition.position = ground(98f, 27.5f);
			id.EncounterPosition.rotation = Quaternion.Euler(0f, 270f, 0f);
			id.CampPosition = add("PierreCamp", parent).transform;
			id.CampPosition.position = ground(99f, 33f);
			id.LawnmowerStartPosition = add("LawnmowerStart", parent).transform;
			id.LawnmowerStartPosition.position = ground(100f, 25f);
		}

		/// <summary>
		/// A sound of the scene: its source playing a blank clip of its length.
		/// </summary>
		static SFXView sound(string name, GameObject parent, float seconds)
		{
			var sfx = add(name, parent, typeof(AudioSource)).AddComponent<SFXView>();
			sfx.Clip = clip(name, seconds);
			sfx.AudioSettings = sfx.gameObject.AddComponent<AudioSourceSettings>();
			return sfx;
		}

		/// <summary>
		/// The metal detector, lying by the ship at the front of the middle region, and in the ship
		/// once brought in: a grab item with its beeps over metal or none, and Aled's line when it
		/// is swept over him.
		/// </summary>
		static GameObject metalDetector(GameObject parent)
		{
			GameObject detector = grabItem<MetalDetectorItemId, ItemIconId>("MetalDetector", parent);
			var id = detector.GetComponent<MetalDetectorItemId>();
			id.DisplayText = Text("METAL DETECTOR");
			id.SFX = add("Beep", detector, typeof(AudioSource)).AddComponent<MetalDetectorSFX>();
			id.SFX.AudioSettings = id.SFX.gameObject.AddComponent<AudioSourceSettings>();
			id.SFX.Metal = clip("MetalBeep", 1f);
			id.SFX.NoMetal = clip("NoMetalBeep", 0.5f);
			id.UseOnAutopilot = say<DTOwner>("UseOnAutopilot", detector, line(Characters.CE, "Nothing in there."));
			say<UseMetalDetectorAledDialogue>("UseOnAled", detector, line(Characters.AJ, "I'm not made of tin, English."));
			say<MetalDetectorTakeDialogue>("Take", detector, line(Characters.CE, "A metal detector, in the cat litter!"));
			return detector;
		}

		/// <summary>
		/// The French flagpole at the front of their camp, its effects and the sound of the flag
		/// flying on their ship's power, and what is said at it: looked at, and while the French flag
		/// flies; once their power has gone, the iPod comes out to find the anthem for a flag of
		/// the player's own, which takes the game to its ending.
		/// </summary>
		static void flagpole(GameObject parent)
		{
			GameObject pole = standardItem<FlagpoleItemId>("Flagpole", parent, typeof(HighlightingSystem.Highlighter));
			placeItem(pole, ground(97.5f, 27.5f), ground(96.5f, 27.5f));
			itemColliders(pole);
			var id = pole.GetComponent<FlagpoleItemId>();
			id.DisplayText = Text("FLAGPOLE");
			id.Effects = add("Effects", pole);
			id.SFX = sound("FlagFlapping", pole, 5f);
			id.SFX.AudioSettings.Loop = true;
			say<ExamineDialogueTree>("Examine", add("Dialogue", pole, typeof(ItemDialogue)), line(Characters.CE, "Their flag. It flies on their ship's power."));
			id.InteractOn = say<DTOwner>("InteractOn", pole, line(Characters.CE, "Not while their flag's still flying."));
			id.InteractOff = tree<DTOwner>("InteractOff", pole);
			DialogueTree graph = id.InteractOff.behaviour;
			var anthem = node<SignalNode>(graph, statement(graph, statement(graph, null,
				line(Characters.CE, "Their flag's had its day. Ours needs an anthem.")),
				line(Characters.AJ, "There's one on your iPod, isn't there?")));
			anthem.Signal = Signals.StartIpodMinigame;
			anthem.WaitForCallback = false;
		}
	}
}
