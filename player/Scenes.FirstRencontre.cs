// The act "First Rencontre" in the landed ship, InsideImperialise. At the kitchen's right wall the
// fridge, with its own camera, and the block of cheddar in it that gives the slice. In the quarters'
// front the shrubbery with the trowel in it and the cat litter, with its kitty cam, where the trowel
// digs up the metal detector. In the lab the claw machine's frogs, which the lullaby on the record
// player sends to sleep, the chute a dropped frog falls into and the prize door that gives it. The
// cheese slice and the frog, held out of the ship until taken, and carried out to the surface. The
// act's story steps, which the ship and the surface hold alike, and the player's animator states the
// act waits on, in both levels.
using System.Collections.Generic;
using System.Linq;
using Assets.Beldetra.IoC.Cinema._View;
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

namespace Player
{
	public static partial class Scenes
	{
		/// <summary>
		/// The player's states in the act: opening the fridge, taking from it and closing it again
		/// while its flag is up; digging in the cat litter; taking the frog from the prize door, and
		/// from Aled with the cheese; on the surface offering the cheese and the rock to Antoine,
		/// setting the frog down and lifting it, the rock shot out of the hand, the dead rover
		/// searched, the rock thrown at the emergency stop switch and put in the washing machine.
		/// </summary>
		static readonly string[] rencontreStates =
		{
			"Base Layer.Movement.Idle -Fridge-> Base Layer.Open Fridge.FridgeOpen",
			"Base Layer.Open Fridge.FridgeOpen -> Base Layer.Open Fridge.FridgeOpenIdle",
			"Base Layer.Open Fridge.FridgeOpenIdle -Grab-> Base Layer.Open Fridge.FridgeTake",
			"Base Layer.Open Fridge.FridgeTake -> Base Layer.Open Fridge.FridgeOpenIdle",
			"Base Layer.Open Fridge.FridgeOpenIdle -!Fridge-> Base Layer.Open Fridge.FridgeClose",
			"Base Layer.Open Fridge.FridgeClose -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -UseTrowel-> Base Layer.Interaction Gags.UseTrowel",
			"Base Layer.Interaction Gags.UseTrowel -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -TakeFrog-> Base Layer.Interaction Gags.TakeFrog",
			"Base Layer.Interaction Gags.TakeFrog -> Base Layer.Movement.Idle",
			"Base Layer.Inventory.GrabFrog -> Base Layer.Movement.Idle",
			"Base Layer.Inventory.GrabCheese -> Base Layer.Movement.Idle",
			"Base Layer.FrenchCamp.OfferCheese -> Base Layer.FrenchCamp.OfferCheeseIdle",
			"Base Layer.FrenchCamp.OfferCheeseEnd -> Base Layer.Movement.Idle",
			"Base Layer.FrenchCamp.setfrog -> Base Layer.Movement.Idle",
			"Base Layer.FrenchCamp.liftfrog -> Base Layer.Movement.Idle",
			"Base Layer.FrenchCamp.ShotAtRock -> Base Layer.Movement.Idle",
			"Base Layer.FrenchCamp.EmergencyRockSwitch -> Base Layer.Movement.Idle",
			"Base Layer.Outside.RoverInspect -> Base Layer.Movement.Idle",
			"Base Layer.Outside.washingmachine -> Base Layer.Movement.Idle"
		};

		/// <summary>
		/// The act's story in a level's graph, after the French met: the cheddar from the fridge;
		/// the trowel, the metal detector it digs up, the purse the detector finds and its coins in
		/// the claw machine; the lullaby record and the frogs asleep; the frog caught once both are
		/// done; the frog with the Swiss cheese the French made of the cheddar and the frog
		/// released; the rock found once the French are met; and the ladder down the cliff after
		/// the binoculars.
		/// </summary>
		static void firstRencontreStory(DependencyGraph graph)
		{
			storyChain(graph, null, StoryStates.FindCheddar);
			storyChain(graph, null, StoryStates.FindSpade, StoryStates.FindMetalDetector, StoryStates.FindCoins, StoryStates.CombineCoinsWithClawMachine);
			storyChain(graph, null, StoryStates.FindRecord, StoryStates.PutFrogsToSleep);
			storyChain(graph, storyNode(graph, StoryStates.CombineCoinsWithClawMachine), StoryStates.GainFrog);
			graph.ConnectNodes(storyNode(graph, StoryStates.PutFrogsToSleep), storyNode(graph, StoryStates.GainFrog));
			storyChain(graph, storyNode(graph, StoryStates.GainFrog), StoryStates.CombineCheddarAndFrog, StoryStates.ReleaseFrog);
			graph.ConnectNodes(storyNode(graph, StoryStates.FindCheddar), storyNode(graph, StoryStates.CombineCheddarAndFrog));
			graph.ConnectNodes(storyNode(graph, StoryStates.EncounterFrench), storyNode(graph, StoryStates.CombineCheddarAndFrog));
			storyChain(graph, storyNode(graph, StoryStates.EncounterFrench), StoryStates.FindRock);
			storyChain(graph, storyNode(graph, StoryStates.LookBinoculars), StoryStates.OutsideLadder);
		}

		static DependencyNode storyNode(DependencyGraph graph, StoryStates state)
		{
			return graph.allNodes.OfType<DependencyNode>().First(node => node.State == state);
		}

		/// <summary>
		/// The act's items in the ship: the fridge with the cheese, the shrubbery with the trowel,
		/// the cat litter, the claw machine's frogs and prize door; the cheese slice and the frog
		/// held out of the ship until taken.
		/// </summary>
		static void firstRencontre(GameObject bootstrap)
		{
			bootstrap.GetComponentInChildren<Beldetra.Player.Move.PlayerMoveMono>().TheAnimator.SetBool("Fridge", false);
			firstRencontreStory(bootstrap.GetComponentInChildren<DependencyGraphOwner>().behaviour);
			fridge(bootstrap, bootstrap.GetComponentInChildren<KitchenId>().GetComponent<ZoneView>());
			shrubbery(bootstrap);
			catLitter(bootstrap, bootstrap.GetComponentInChildren<QuartersId>().GetComponent<ZoneView>());
			clawFrogs(bootstrap);
			prizeDoor(bootstrap);
			GameObject holding = bootstrap.GetComponentInChildren<ItemHoldingId>().gameObject;
			cheeseSlice(holding);
			frog(holding);
		}

		/// <summary>
		/// The fridge at the kitchen's right wall: its animator, opened and closed with the
		/// player's, the camera that looks into it while it is open, which the kitchen counts as
		/// its own, its sounds; and the block of cheddar inside, taken from only while the fridge is
		/// open, with the slice shown on it.
		/// </summary>
		static void fridge(GameObject parent, ZoneView kitchen)
		{
			GameObject fridge = activity<Beldetra.InteractiveItem.Factory.FridgeItemId>("Fridge", parent, "FRIDGE", new Vector3(9.2f, 0f, 1.2f), new Vector3(8.8f, 0f, 0.4f), typeof(HighlightingSystem.Highlighter));
			animator(fridge, "Fridge", "Base Layer.Idle",
				"Base Layer.Idle -Fridge-> Base Layer.Open",
				"Base Layer.Open -> Base Layer.OpenIdle",
				"Base Layer.OpenIdle -!Fridge-> Base Layer.Close",
				"Base Layer.Close -> Base Layer.Idle").SetBool("Fridge", false);
			say<ExamineDialogueTree>("Examine", fridge.GetComponentInChildren<ItemDialogue>().gameObject, line(Characters.CE, "The fridge. Aled's cheese lives in there."));
			sound("FridgeOpen", fridge, 1f).gameObject.AddComponent<FridgeOpenSfxId>();
			sound("FridgeLoop", fridge, 3f).gameObject.AddComponent<FridgeLoopSfxId>();
			sound("FridgeClose", fridge, 1f).gameObject.AddComponent<FridgeCloseSfxId>();

			UnityEngine.Camera camera = levelCamera<FridgeCameraView>("FridgeCamera", fridge, fridge.transform.position + new Vector3(-1.5f, 1.5f, 0f), 20f);
			camera.transform.rotation = Quaternion.Euler(20f, 90f, 0f);
			camera.tag = "MainCamera";
			camera.enabled = false;
			var view = camera.GetComponent<FridgeCameraView>();
			view.InitalFocus = add("InitialFocus", fridge).transform;
			view.DestFocus = add("DestFocus", fridge).transform;
			view.DestFocus.localPosition = new Vector3(0f, 1f, 0f);
			view.Focus = add("Focus", fridge).transform;
			kitchen.cinemaZone.extraCameras.Add(camera);

			GameObject cheese = grabItem<CheeseItemId, ItemIconId>("Cheese", parent);
			placeItem(cheese, fridge.transform.position + new Vector3(0f, 1f, 0f), new Vector3(8.8f, 0f, 0.4f));
			var id = cheese.GetComponent<CheeseItemId>();
			id.DisplayText = Text("CHEESE");
			id.CheeseSliceRender = add("CheeseSlice", cheese, typeof(MeshRenderer)).transform;
			id.MouseCol = cheese.GetComponentInChildren<ItemMouseColliderId>().gameObject.AddComponent<ItemClickableView>();
			GameObject dialogue = cheese.GetComponentInChildren<ItemDialogue>().gameObject;
			say<ExamineDialogueTree>("Examine", dialogue, line(Characters.CE, "Aled's cheddar. Extra mature."));
			say<InteractDialogueTree>("Interact", dialogue, line(Characters.CE, "One slice is plenty."));
			say<TakeCheeseDialogue>("TakeCheese", cheese, line(Characters.CE, "I'll just take a slice."));
		}

		/// <summary>
		/// The slice of cheddar, held out of the level until it is cut or carried in: its cheddar
		/// look and the Swiss one the French shoot into it, the shot's effect, its icon's two
		/// looks, and its lines: looked at, used on Aled, offered to Antoine (the French shoot it
		/// full of holes while it is cheddar), and looked at or offered once Swiss.
		/// </summary>
		static void cheeseSlice(GameObject holding)
		{
			GameObject slice = grabItem<CheeseSliceItemId, CheeseSliceIconId>("CheeseSlice", holding);
			var id = slice.GetComponent<CheeseSliceItemId>();
			id.DisplayText = Text("CHEDDAR");
			id.SwissText = Text("SWISS CHEESE");
			id.Cheddar = add("Cheddar", slice, typeof(MeshRenderer)).GetComponent<MeshRenderer>();
			id.SwissShot1 = add("SwissShot1", slice, typeof(MeshRenderer)).GetComponent<MeshRenderer>();
			id.SwissShot2 = add("SwissShot2", slice, typeof(MeshRenderer)).GetComponent<MeshRenderer>();
			id.Swiss = add("Swiss", slice, typeof(MeshRenderer)).GetComponent<MeshRenderer>();
			id.CheeseShot = add("CheeseShot", slice, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
			say<ExamineDialogueTree>("Examine", slice.GetComponentInChildren<ItemDialogue>().gameObject, line(Characters.CE, "A slice of the finest English cheddar."));
			id.UseOnAledDialogue = say<DTOwner>("UseOnAled", slice, line(Characters.AJ, "Keep it, English. You might need it."));
			id.SwissCheeseLookAt = say<DTOwner>("SwissLookAt", slice, line(Characters.CE, "More hole than cheese. Swiss, now."));
			id.SwissCheeseAntoine = say<DTOwner>("SwissOnAntoine", slice, line(Characters.AB, "I have already shot that one."));
			var offer = tree<DTOwner>("UseOnAntoine", slice);
			DialogueTree graph = offer.behaviour;
			animation(graph, statement(graph, animation(graph, animation(graph, statement(graph, null,
				line(Characters.CE, "A peace offering. Finest cheddar.")),
				Characters.CE, "Base Layer.FrenchCamp.OfferCheese", 1f),
				Characters.AB, "Base Layer.shoot.shootCheese", 1f),
				line(Characters.AB, "Cheddar? Now it is Swiss.")),
				Characters.CE, "Base Layer.FrenchCamp.OfferCheeseEnd", 1f);
			id.UseOnAntoineDialogue = offer;
			add("EnglishPickUp", slice);
		}

		/// <summary>
		/// The frog of the claw machine, held out of the level until it is taken from the prize
		/// door or carried in: its mover, which walks it to the French camp once set down there,
		/// the cheddar and the Swiss it can carry, the pivots of the player's hands and of setting it
		/// down, its icon's three looks, and its lines: used on the claw machine, combined with the
		/// cheese, offered to Antoine plain (he has it put back), with cheddar (Aled goes to fetch
		/// it) and with Swiss (the French chase it and the frog is released), and Aled's line when
		/// it hops off.
		/// </summary>
		static void frog(GameObject holding)
		{
			GameObject frog = grabItem<FrogItemId, FrogIconId>("Frog", holding);
			var id = frog.GetComponent<FrogItemId>();
			id.DisplayText = Text("FROG");
			GameObject body = add("FrogBody", frog, typeof(NavMeshAgent));
			id.Mover = body.AddComponent<FrogMoveFrenchCamp>();
			id.Mover._navMeshAgent = body.GetComponent<NavMeshAgent>();
			id.Mover._animator = animator(body, "Frog", "Base Layer.Idle");
			id.FrogDestination = add("FrogDestination", frog).transform;
			id.CheddarTransform = add("Cheddar", frog, typeof(MeshRenderer)).transform;
			id.CheddarTransform.gameObject.SetActive(false);
			id.SwissTransform = add("Swiss", frog, typeof(MeshRenderer)).transform;
			id.SwissTransform.gameObject.SetActive(false);
			add("RightHandPivot", frog, typeof(FrogEnglishRightHandPivotId));
			add("SetDownPivot", frog, typeof(FrogSetDownPivotId));
			add("EnglishPickUp", frog);
			say<ExamineDialogueTree>("Examine", frog.GetComponentInChildren<ItemDialogue>().gameObject, line(Characters.CE, "A frog. The French can't resist them."));
			id.FrogOnClawMachine = say<DTOwner>("FrogOnClawMachine", frog, line(Characters.CE, "It's had enough of that machine."));
			id.CombineWithCheese = say<DTOwner>("CombineWithCheese", frog, line(Characters.CE, "A frog on a slice of cheese. Irresistible."));
			id.AledDelegateDialogue = say<DTOwner>("AledDelegate", frog, line(Characters.AJ, "I'll fetch it back, English."));
			id.FrogOnAntoinePlainDialogue = frogOnAntoine("FrogOnAntoinePlain", frog, "Base Layer.FrenchCamp.liftfrog",
				line(Characters.AB, "A frog with nothing on it? Take it away."));
			id.FrogOnAntoineCheddarDialogue = frogOnAntoine("FrogOnAntoineCheddar", frog, null,
				line(Characters.AB, "Cheddar on a frog? Non, non, non."));
			id.FrogOnAntoineSwissDialogue = frogOnAntoine("FrogOnAntoineSwiss", frog, null,
				line(Characters.AB, "Frog and Swiss cheese! Pierre, after it!"));
			progress(id.FrogOnAntoineSwissDialogue.behaviour, id.FrogOnAntoineSwissDialogue.behaviour.allNodes.Last(), StoryStates.ReleaseFrog);
		}

		/// <summary>
		/// The frog offered to Antoine: set down in front of him, his line, and the player's lift
		/// of it when there is one.
		/// </summary>
		static DTOwner frogOnAntoine(string name, GameObject parent, string lift, Statement said)
		{
			var owner = tree<DTOwner>(name, parent);
			DialogueTree graph = owner.behaviour;
			var answer = statement(graph, animation(graph, statement(graph, null,
				line(Characters.CE, "Bonjour. I've brought you a frog.")),
				Characters.CE, "Base Layer.FrenchCamp.setfrog", 1f),
				said);
			if (lift != null)
			{
				animation(graph, answer, Characters.CE, lift, 1f);
			}
			return owner;
		}

		/// <summary>
		/// The record's two faces on the disc that the examine view turns: the A side on top, the
		/// B side underneath, each the side seen while it faces the viewer; and the box the player's
		/// collector meets, at the back of the turntable, so that once the record is taken the
		/// record player in front of it is the nearer.
		/// </summary>
		static void recordSides(GameObject record)
		{
			record.GetComponentInChildren<ItemColliderId>().transform.localPosition = new Vector3(0f, 0f, 0.8f);
			Transform disc = record.GetComponentInChildren<ItemActivePivotId>().transform;
			recordSide<RecordASide>("ASide", disc, 0.01f);
			recordSide<RecordBSide>("BSide", disc, -0.01f);
		}

		static void recordSide<T>(string name, Transform disc, float height) where T : ItemExaminePointId
		{
			GameObject side = add(name, disc.gameObject, typeof(BoxCollider), typeof(HighlightingSystem.Highlighter), typeof(T));
			side.transform.localPosition = new Vector3(0f, height, 0f);
			side.GetComponent<BoxCollider>().size = new Vector3(0.3f, 0.005f, 0.3f);
		}

		/// <summary>
		/// The shrubbery in the quarters' front with the trowel in it: the shrubbery's Interact
		/// takes the trowel once, then only its lines; the trowel, which the collector doesn't pick
		/// up by itself, and its line when put back in the shrubbery.
		/// </summary>
		static void shrubbery(GameObject parent)
		{
			GameObject shrubbery = activity<ShrubberyItemId>("Shrubbery", parent, "SHRUBBERY", new Vector3(9.5f, 0f, 4.3f), new Vector3(9.5f, 0f, 3.3f), typeof(HighlightingSystem.Highlighter));
			GameObject dialogue = shrubbery.GetComponentInChildren<ItemDialogue>().gameObject;
			say<InteractDialogueTree>("Interact", dialogue, line(Characters.CE, "Nothing else in there."));
			say<TalkDialogueTree>("Talk", dialogue, line(Characters.CE, "Ni!"));
			say<ExamineDialogueTree>("Examine", dialogue, line(Characters.CE, "A shrubbery. One that looks nice."));

			GameObject trowel = standardItem<TrowelItemId>("Trowel", parent, typeof(Animator), typeof(HighlightingSystem.Highlighter));
			placeItem(trowel, shrubbery.transform.position, new Vector3(9.5f, 0f, 3.3f));
			trowel.GetComponentInChildren<ItemColliderId>().GetComponent<BoxCollider>().isTrigger = true;
			add("ItemRender", trowel, typeof(ItemRenderId));
			add("TrowelPivot", add("PivotArea", trowel, typeof(ItemPivotAreaId)), typeof(ItemActivePivotId));
			add("DefaultPivot", trowel, typeof(ItemDefaultPivotRefId));
			add("ExaminePivot", trowel).AddComponent<ItemExaminePivotRefId>().TheExaxminePivot = new ItemExaxminePivot();
			add("TrowelIcon", trowel, typeof(RectTransform), typeof(Image), typeof(ItemIconId));
			add("EnglishPickUp", trowel);
			var id = trowel.GetComponent<TrowelItemId>();
			id.DisplayText = Text("TROWEL");
			GameObject trowelDialogue = add("Dialogue", trowel, typeof(ItemDialogue));
			say<InteractDialogueTree>("Interact", trowelDialogue, line(Characters.CE, "A trowel. Someone's been gardening."));
			say<ExamineDialogueTree>("Examine", trowelDialogue, line(Characters.CE, "A good sturdy trowel."));
			id.UseShrubbery = say<DTOwner>("UseShrubbery", trowel, line(Characters.CE, "It's had all the gardening it needs."));
		}

		/// <summary>
		/// The cat litter in the quarters' front, what it says with nothing used on it, and the
		/// kitty cam that looks into it while the trowel digs there, which the quarters count as
		/// their own; the metal detector that the trowel digs up is held out of the ship.
		/// </summary>
		static void catLitter(GameObject parent, ZoneView quarters)
		{
			GameObject litter = activity<CatLitterItemId>("CatLitter", parent, "CAT LITTER", new Vector3(7.3f, 0f, 4.3f), new Vector3(7.3f, 0f, 3.3f), typeof(HighlightingSystem.Highlighter));
			GameObject dialogue = litter.GetComponentInChildren<ItemDialogue>().gameObject;
			say<InteractDialogueTree>("Interact", dialogue, line(Characters.CE, "I'm not digging in that with my hands."));
			say<ExamineDialogueTree>("Examine", dialogue, line(Characters.CE, "The cat litter. We haven't got a cat."));
			UnityEngine.Camera camera = levelCamera<KittyCamView>("KittyCam", litter, litter.transform.position + new Vector3(0f, 1.5f, -1f), 50f);
			camera.tag = "MainCamera";
			camera.enabled = false;
			quarters.cinemaZone.extraCameras.Add(camera);
		}

		/// <summary>
		/// The claw machine's frogs: one to spawn on the tank's floor in its far corner, which the
		/// claw reaches at the end of both its runs, and the frog it is made from, kept out of the
		/// ship: its body, trigger and the collider the claw grips; the chute under the claw's
		/// start, where a dropped frog falls.
		/// </summary>
		static void clawFrogs(GameObject parent)
		{
			var spawner = parent.GetComponentInChildren<FrogSpawner>();
			Transform gantry = parent.GetComponentInChildren<ClawMachineController>().TheGrabMechanism.transform.parent.parent;
			GameObject frogPosition = add("FrogPosition", spawner.gameObject);
			frogPosition.transform.position = gantry.position + new Vector3(-0.55f, -1.1f, -0.55f);
			spawner.FrogPositions = new[] { frogPosition.transform };

			GameObject prefab = add("ClawFrog", parent.GetComponentInChildren<ItemHoldingId>().gameObject, typeof(Rigidbody), typeof(BoxCollider), typeof(NavMeshAgent));
			var frog = prefab.AddComponent<ClawMachineFrog>();
			frog.TheRigidbody = prefab.GetComponent<Rigidbody>();
			frog.TheRigidbody.isKinematic = true;
			frog.MainCollider = prefab.GetComponent<BoxCollider>();
			((BoxCollider)frog.MainCollider).size = new Vector3(0.15f, 0.15f, 0.15f);
			frog.MainCollider.isTrigger = true;
			frog.TheAnimator = animator(prefab, "ClawFrog", "Base Layer.Idle", "Base Layer.Idle -Sleep-> Base Layer.Sleep");
			frog.TheNavMeshAgent = prefab.GetComponent<NavMeshAgent>();
			GameObject grip = add("Grip", prefab, typeof(BoxCollider));
			grip.tag = "Frog";
			grip.GetComponent<BoxCollider>().isTrigger = true;
			grip.GetComponent<BoxCollider>().size = new Vector3(0.15f, 0.15f, 0.15f);
			var gripped = grip.AddComponent<FrogCollider>();
			gripped.rootObject = prefab.transform;
			gripped.animator = frog.TheAnimator;
			spawner.Prefab = prefab;

			GameObject chute = add("Chute", spawner.gameObject, typeof(BoxCollider));
			chute.transform.position = gantry.position + new Vector3(0f, -1.1f, 0f);
			chute.GetComponent<BoxCollider>().isTrigger = true;
			chute.GetComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.3f);
			chute.AddComponent<FrogCatchCollider>();
		}

		/// <summary>
		/// The prize door at the claw machine's left, which opens on a caught frog: taken through it
		/// by the player's hand, with the line said then.
		/// </summary>
		static void prizeDoor(GameObject parent)
		{
			GameObject door = activity<PrizeDoorItemId>("PrizeDoor", parent, "PRIZE DOOR", new Vector3(-8.6f, 0f, -2.4f), new Vector3(-8.6f, 0f, -1.6f), typeof(Animator), typeof(HighlightingSystem.Highlighter));
			say<InteractDialogueTree>("Interact", door.GetComponentInChildren<ItemDialogue>().gameObject, line(Characters.CE, "Come here, you."));
		}
	}
}
