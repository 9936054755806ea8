// The act "First Rencontre" on the planet's surface, OutsideImperialise. Past the French camp's edge,
// at the back right, Antoine's lounger in the stretch where he shoots at whoever walks in, with the wine
// bottle on its near side and the ground where a rock he shoots lands; at the front right the French
// ship, a camera zone of its own, with its washing machine inside and, behind a grille by its door,
// the emergency stop switch that stops it; the dead rover at the front of the middle with the rock in
// it. The metal detector, the cheese slice and the frog are held out of the level until carried out of
// the ship.
using System.Collections.Generic;
using Assets.Beldetra.IoC.Cinema;
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Common;
using Beldetra.Common;
using Beldetra.Dialogue;
using Beldetra.ItemCollector;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using Calratec.Scripts;
using NodeCanvas.Conditions;
using UnityEngine;
using UnityEngine.AI;

namespace Player
{
	public static partial class Scenes
	{
		/// <summary>
		/// The act's items on the surface: the items carried out of the ship, held out of the
		/// level; where Antoine shoots, the dead rover and its rock, the French ship with its
		/// washing machine and stop switch, and the wine bottle.
		/// </summary>
		static void firstRencontreOutside(GameObject bootstrap)
		{
			GameObject holding = bootstrap.GetComponentInChildren<ItemHoldingId>().gameObject;
			metalDetector(holding);
			cheeseSlice(holding);
			frog(holding);
			ZoneView landingZone = bootstrap.GetComponentInChildren<LandingZoneAiZoneId>().GetComponent<ZoneView>();
			antoineShootRegion(bootstrap, landingZone);
			deadRover(bootstrap);
			rock(bootstrap);
			frenchShip(bootstrap);
			winebottle(bootstrap);
		}

		/// <summary>
		/// The stretch round Antoine's lounger, from x 97.7 and z 32: the player walking in is made
		/// to stand at its edge being shot at, and walks back out five seconds later; an item used
		/// on Antoine is offered from there. The camera that looks on meanwhile, which the landing
		/// zone counts as its own.
		/// </summary>
		static void antoineShootRegion(GameObject parent, ZoneView landingZone)
		{
			GameObject go = add("AntoineShootRegion", parent, typeof(BoxCollider));
			go.transform.position = ground(99.1f, 36f);
			var box = go.GetComponent<BoxCollider>();
			box.isTrigger = true;
			box.size = new Vector3(2.8f, 3f, 8f);
			box.center = new Vector3(0f, 1.5f, 0f);
			var region = go.AddComponent<AntoineShootRegion>();
			region.EnglishDestination = add("EnglishDestination", go).transform;
			region.EnglishDestination.position = ground(98f, 35f);
			region.EnglishDestination.rotation = Quaternion.Euler(0f, 90f, 0f);
			region.RetreatPosition = add("RetreatPosition", go).transform;
			region.RetreatPosition.position = ground(93.5f, 35f);
			region.RetreatPosition.rotation = Quaternion.Euler(0f, 90f, 0f);
			region.MoveForwardPosition = add("MoveForwardPosition", go).transform;
			region.MoveForwardPosition.position = ground(96.5f, 27.5f);
			UnityEngine.Camera camera = levelCamera<ShotAtCameraView>("ShotAtCamera", go, ground(95f, 32f) + Vector3.up * 2f, 10f);
			camera.transform.rotation = Quaternion.Euler(10f, 45f, 0f);
			camera.tag = "MainCamera";
			camera.enabled = false;
			landingZone.cinemaZone.extraCameras.Add(camera);
		}

		/// <summary>
		/// The rover that broke down, at the front of the middle: its door that opens for the
		/// rock inside, what the player says searching it, and what is said while it has nothing
		/// the player needs.
		/// </summary>
		static void deadRover(GameObject parent)
		{
			GameObject rover = standardItem<RoverItemId>("DeadRover", parent, typeof(HighlightingSystem.Highlighter));
			placeItem(rover, ground(84f, 24f), ground(84f, 25f));
			itemColliders(rover);
			rover.GetComponent<RoverItemId>().DisplayText = Text("BEAGLE TWO TOO");
			animator(rover, "DeadRover", "Base Layer.Idle", "Base Layer.Idle -TakeRock-> Base Layer.Open");
			GameObject dialogue = add("Dialogue", rover, typeof(ItemDialogue));
			var search = tree<InteractDialogueTree>("Interact", dialogue);
			statement(search.behaviour, animation(search.behaviour, null, Characters.CE, "Base Layer.Outside.RoverInspect", 1f),
				line(Characters.CE, "A rock in the rover's door. That'll do."));
			rover.GetComponent<RoverItemId>().DialogueNoRock = say<DTOwner>("NoRock", rover, line(Characters.CE, "Nothing in there I need."));
		}

		/// <summary>
		/// The rock, which the dead rover gives and which lies by Antoine's lounger, within reach
		/// from outside where he shoots, once he has shot it out of the player's hand: its body,
		/// the dust it raises, where it flies toward, and its lines: offered to Antoine (he shoots
		/// it away), used on Aled, and thrown at the stop switch.
		/// </summary>
		static void rock(GameObject parent)
		{
			GameObject nearAntoine = add("RockNearAntoine", parent);
			nearAntoine.transform.position = ground(96.9f, 31.3f);
			GameObject rock = itemBody("Rock", nearAntoine, typeof(Animator), typeof(HighlightingSystem.Highlighter));
			placeItem(rock, nearAntoine.transform.position, ground(95.4f, 31.3f));
			itemColliders(rock);
			add("ItemRender", rock, typeof(ItemRenderId));
			add("RockPivot", add("PivotArea", rock, typeof(ItemPivotAreaId)), typeof(ItemActivePivotId));
			add("DefaultPivot", rock, typeof(ItemDefaultPivotRefId));
			add("ExaminePivot", rock).AddComponent<ItemExaminePivotRefId>().TheExaxminePivot = new ItemExaxminePivot();
			add("RockIcon", rock, typeof(RectTransform), typeof(UnityEngine.UI.Image), typeof(ItemIconId));
			add("EnglishPickUp", rock);
			say<ExamineDialogueTree>("Examine", add("Dialogue", rock, typeof(ItemDialogue)), line(Characters.CE, "A good throwing rock."));
			var body = rock.AddComponent<Rigidbody>();
			body.isKinematic = true;
			var particles = add("Dust", rock, typeof(ParticleSystem)).AddComponent<ParticleEffectEnabler>();
			Transform target = add("ShotTarget", nearAntoine).transform;
			target.position = ground(95f, 36f) + Vector3.up * 3f;

			rock.SetActive(false);
			var id = rock.AddComponent<RockItemId>();
			id.DisplayText = Text("ROCK");
			id.RockRigidbody = body;
			id.ShotTarget = target;
			id.Particles = particles;
			var offer = tree<DTOwner>("UseOnAntoine", rock);
			DialogueTree graph = offer.behaviour;
			animation(graph, animation(graph, animation(graph, statement(graph, null,
				line(Characters.CE, "A souvenir of our planet?")),
				Characters.CE, "Base Layer.FrenchCamp.OfferCheese", 1f),
				Characters.AB, "Base Layer.shoot.shootRock", 1f),
				Characters.CE, "Base Layer.FrenchCamp.ShotAtRock", 1f);
			id.UseOnAntoineDialogue = offer;
			id.UseOnAledDialogue = say<DTOwner>("UseOnAled", rock, line(Characters.AJ, "A fine rock. British, now."));
			var thrown = tree<DTOwner>("UseOnStopSwitch", rock);
			statement(thrown.behaviour, animation(thrown.behaviour, null, Characters.CE, "Base Layer.FrenchCamp.EmergencyRockSwitch", 1f),
				line(Characters.CE, "Bullseye."));
			id.UseOnStopSwitchDialogue = thrown;
			rock.SetActive(true);
		}

		/// <summary>
		/// An item's object as a standard item's, with where it stands, where the player walks to
		/// for it and its colliders, before its id, which some ids need set up before they wake.
		/// </summary>
		static GameObject itemBody(string name, GameObject parent, params System.Type[] components)
		{
			GameObject go = add(name, parent, components);
			add("ItemTransform", go, typeof(ItemTransformId));
			add("ItemDestination", go, typeof(ItemDestinationId));
			add("ItemCollider", go, typeof(BoxCollider), typeof(ItemColliderId));
			add("ItemMouseCollider", go, typeof(BoxCollider), typeof(ItemMouseColliderId));
			return go;
		}

		/// <summary>
		/// The French ship at the front right: its camera zone, whose camera, where the landing
		/// zone's is and looking the same way at a fixed spot, says the player is in the ship,
		/// with what is said going in; the door a click
		/// walks the player through; the washing machine inside and the emergency stop switch.
		/// </summary>
		static void frenchShip(GameObject parent)
		{
			GameObject go = add("FrenchShip", parent);
			var zone = go.AddComponent<ZoneView>();
			zone.cinemaZone.camera = levelCamera<FrenchShipCamera>("FrenchShipCamera", go, new Vector3(85f, plateau + 15f, 12f), 45f);
			zone.cinemaZone.camera.tag = "MainCamera";
			var view = zone.cinemaZone.camera.GetComponent<FrenchShipCamera>();
			view.distance = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			view.lookAtTransform = add("LookAt", go).AddComponent<CameraLookAtTarget>();
			view.lookAtTransform.speed = 1f;
			Transform lookedAt = add("LookedAt", go).transform;
			lookedAt.position = new Vector3(85f, plateau + 4f, 22f);
			view.gameObject.AddComponent<Beldetra.Assets.IoC.Cinema._View.FixedCameraLookAt>().lookAt = lookedAt;
			zone.cinemaZone.extraCameras = new List<UnityEngine.Camera>();
			zone.cinemaZone.complexLights.realTimeLighting = add("FrenchShipLights", go).transform;
			var box = add("Region", go, typeof(BoxCollider)).GetComponent<BoxCollider>();
			box.transform.position = ground(98f, 22.5f);
			box.size = new Vector3(4f, 3f, 5f);
			box.center = new Vector3(0f, 1.5f, 0f);
			box.isTrigger = true;
			box.tag = "CineCol";
			zone.cinemaZone.cinemaRegions.Add(new CinemaRegion { collider = box, cameraPosition = zone.cinemaZone.camera.transform, mouseNavigation = new List<Navigation>() });
			add("EnterShipDialogue", go).AddComponent<EnterFrenchShipDialogue>().EnterShipDialogue = say<DTOwner>("EnterShip", go, line(Characters.CE, "Their ship. Something's humming in here."));
			var door = add("Door", go, typeof(BoxCollider)).AddComponent<EnterFrenchShipMouseCol>();
			door.transform.position = ground(96f, 23f);
			door.GetComponent<BoxCollider>().size = new Vector3(0.4f, 2f, 1f);
			door.Destination = add("Inside", go).transform;
			door.Destination.position = ground(97.5f, 23.5f);
			washingMachine(go);
			emergencyStopSwitch(go);
		}

		/// <summary>
		/// The washing machine in the French ship, which powers their flag: its animator (running,
		/// stopped, opened, broken by a rock), its sounds, the sparks while it runs, its bubbles, the
		/// region by it where the player keeps it from starting again, the smoke once broken, and
		/// its lines: a rock or washing-up liquid used on it running or stopped, looked at and
		/// used while stopped, and starting again.
		/// </summary>
		static void washingMachine(GameObject ship)
		{
			GameObject machine = standardItem<WashingMachineItemId>("WashingMachine", ship, typeof(HighlightingSystem.Highlighter));
			placeItem(machine, ground(99f, 23.8f), ground(98.3f, 23.2f));
			itemColliders(machine);
			var id = machine.GetComponent<WashingMachineItemId>();
			id.DisplayText = Text("WASHING MACHINE");
			animator(machine, "WashingMachine", "Base Layer.Idle",
				"Base Layer.Idle -On-> Base Layer.Spin",
				"Base Layer.Spin -!On-> Base Layer.Idle",
				"Base Layer.Idle -Open-> Base Layer.Open",
				"Base Layer.Open -> Base Layer.Idle",
				"Base Layer.Spin -Rock-> Base Layer.deader",
				"Base Layer.Idle -Rock-> Base Layer.deader");
			GameObject dialogue = add("Dialogue", machine, typeof(ItemDialogue));
			say<InteractDialogueTree>("Interact", dialogue, line(Characters.CE, "It's spinning like mad."));
			say<ExamineDialogueTree>("Examine", dialogue, line(Characters.CE, "Their washing machine. It runs the whole ship."));
			id.RockOnWashingMachineOn = say<DTOwner>("RockOnOn", machine, line(Characters.CE, "Not while it's spinning."));
			id.WashyLiquidOnWashingMachineOn = say<DTOwner>("LiquidOnOn", machine, line(Characters.CE, "Not while it's spinning."));
			var rockIn = tree<DTOwner>("RockOnOff", machine);
			statement(rockIn.behaviour, animation(rockIn.behaviour, null, Characters.CE, "Base Layer.Outside.washingmachine", 1f),
				line(Characters.CE, "One rock, for the spin cycle."));
			id.RockOnWashingMachineOff = rockIn;
			var liquidIn = tree<DTOwner>("LiquidOnOff", machine);
			statement(liquidIn.behaviour, animation(liquidIn.behaviour, null, Characters.CE, "Base Layer.Outside.washingmachine_fairyliquid", 1f),
				line(Characters.CE, "A squirt of washing-up liquid."));
			id.WashyLiquidOnWashingMachineOff = liquidIn;
			id.OffDialogue = say<DTOwner>("Off", machine, line(Characters.CE, "It's stopped, for now."));
			id.OffDialogueInteract = say<DTOwner>("OffInteract", machine, line(Characters.CE, "The door's open while it's stopped."));
			id.ReactivateDialogue = say<DTOwner>("Reactivate", machine, line(Characters.CE, "It's started up again."));
			id.DestoryedDialogue = say<DTOwner>("Destroyed", machine, line(Characters.CE, "That's the end of their power."));
			var sounds = add("Sounds", machine).AddComponent<WashingMachineSFX>();
			sounds.OnLoopSFX = sound("WashingMachineLoop", sounds.gameObject, 3f);
			sounds.OnLoopSFX.AudioSettings.Loop = true;
			sounds.OffLoopSFX = sound("WashingMachineOffLoop", sounds.gameObject, 3f);
			sounds.OffLoopSFX.AudioSettings.Loop = true;
			sounds.StartSFX = sound("WashingMachineStart", sounds.gameObject, 1f);
			sounds.StopSFX = sound("WashingMachineStop", sounds.gameObject, 1f);
			id.WashingMachineSFX = sounds;
			GameObject range = add("Range", machine, typeof(BoxCollider), typeof(NavMeshObstacle));
			range.transform.position = ground(98f, 22.5f);
			range.GetComponent<BoxCollider>().size = new Vector3(4f, 3f, 5f);
			range.GetComponent<BoxCollider>().isTrigger = true;
			id.NavObstacle = range.AddComponent<WashingMachineObstacle>();
			id.NavObstacle._navObstacle = range.GetComponent<NavMeshObstacle>();
			id.ClosedParticles = add("ClosedBubbles", machine);
			id.ClosedParticles.SetActive(false);
			id.OpenParticles = add("OpenBubbles", machine);
			id.OpenParticles.SetActive(false);
			id.Sparks.Add(add("Sparks", machine));
			add("Smoke", machine).AddComponent<WashingMachineSmoke>();
		}

		/// <summary>
		/// The emergency stop switch behind a grille by the French ship's door, hit with a rock
		/// thrown from outside: its button, its lit and unlit looks, where the thrown rock lands in
		/// the ship and where the player picks it up, and what is said trying it by hand.
		/// </summary>
		static void emergencyStopSwitch(GameObject ship)
		{
			GameObject stopSwitch = itemBody("EmergencyStopSwitch", ship, typeof(HighlightingSystem.Highlighter));
			placeItem(stopSwitch, ground(96.7f, 21.2f), ground(94.8f, 21.2f));
			itemColliders(stopSwitch);
			stopSwitch.GetComponentInChildren<ItemDestinationId>().transform.rotation = Quaternion.Euler(0f, 90f, 0f);
			say<InteractDialogueTree>("Interact", add("Dialogue", stopSwitch, typeof(ItemDialogue)), line(Characters.CE, "It's behind a grille. I can't reach it."));
			var button = add("Button", stopSwitch).AddComponent<StopSwitchButton>();
			button.LocalPressedPosition = new Vector3(0.05f, 0f, 0f);
			button.inCurve = button.outCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			var lit = add("Lit", stopSwitch, typeof(MeshRenderer)).GetComponent<MeshRenderer>();
			var unlit = add("Unlit", stopSwitch, typeof(MeshRenderer)).GetComponent<MeshRenderer>();

			stopSwitch.SetActive(false);
			var id = stopSwitch.AddComponent<EmergencyStopSwitchItemId>();
			id.DisplayText = Text("EMERGENCY STOP");
			id.Button = button;
			id.On = lit;
			id.Off = unlit;
			id.RockLandPosition = add("RockLanding", ship).transform;
			id.RockLandPosition.position = ground(97.6f, 20.6f);
			id.RockPickupDestination = add("RockPickup", ship).transform;
			id.RockPickupDestination.position = ground(97.6f, 21.6f);
			stopSwitch.SetActive(true);
		}

		/// <summary>
		/// Antoine's bottle of wine at the near side of his lounger, which can be clicked once the
		/// frog is released, and its line.
		/// </summary>
		static void winebottle(GameObject parent)
		{
			GameObject bottle = standardItem<WinebottleItemId>("Winebottle", parent, typeof(HighlightingSystem.Highlighter));
			placeItem(bottle, ground(96.4f, 38.8f), ground(95.4f, 38.8f));
			itemColliders(bottle);
			bottle.GetComponent<WinebottleItemId>().DisplayText = Text("WINE BOTTLE");
			say<InteractDialogueTree>("Interact", add("Dialogue", bottle, typeof(ItemDialogue)), line(Characters.CE, "Their best claret, and Antoine's too busy chasing frogs to drink it."));
		}

		/// <summary>
		/// A node of a dialogue that goes on one way while the condition holds and the other while
		/// it doesn't.
		/// </summary>
		static Calratec.DialogueTrees.ConditionNode condition(DialogueTree tree, NodeCanvas.Framework.Node after, NodeCanvas.Framework.ConditionTask check)
		{
			var checking = node<Calratec.DialogueTrees.ConditionNode>(tree, after);
			checking.condition = check;
			return checking;
		}

		/// <summary>
		/// Aled handing the player something back: his line, his hand held out and the player's
		/// taking it.
		/// </summary>
		static NodeCanvas.Framework.Node handBack(DialogueTree tree, NodeCanvas.Framework.Node after, string said, string aledHands, string englishTakes)
		{
			return animation(tree, animation(tree, statement(tree, after,
				line(Characters.AJ, said)),
				Characters.AJ, aledHands, 1f),
				Characters.CE, englishTakes, 1f);
		}
	}
}
