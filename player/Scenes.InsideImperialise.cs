// The ship, InsideImperialise: nine rooms on a 20 m floor, three rows of three seen from (0, 8, -8):
// the bedroom, cockpit and quarters at the back (z 3 to 10), the lab, corridor and kitchen in the
// middle (z -3 to 3), the basement, engineering and airlock at the front (z -10 to -3). Each room has
// its zone with its cinema camera, all of them there, looking down at the whole ship; the room the
// player is in has its camera on as the main camera. The player starts in the pilot's seat at the
// front of the cockpit, with Aled in the co-pilot's seat beside it and his mug on the floor behind
// them; the typewriter stands in the corridor, the tea machine in the kitchen, the airlock door at
// the front of the airlock.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Assets.Beldetra.IoC.Cinema;
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.GDC;
using Beldetra.Common;
using Beldetra.Demo;
using Beldetra.Dialogue;
using Beldetra.ItemCollector;
using Beldetra.Player.Move;
using Beldetra.Story;
using Beldetra.Story._View;
using Beldetra.Tutorial;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using Calratec.InputManager.GUI;
using Calratec.InputManager.GUI.VirtualStick;
using NodeCanvas.DependencyGraph;
using NodeCanvas.Framework;
using UnityEngine;
using UnityEngine.UI;
using Navigation = Assets.Beldetra.IoC.Cinema.Common.Navigation;

namespace Player
{
	public static partial class Scenes
	{
		static void insideImperialise()
		{
			level<GDCBootstrap>("InsideImperialise", bootstrap =>
			{
				storyGraph(bootstrap);
				shipStory(bootstrap);
				PlayerMoveMono english = player(bootstrap);
				floor(bootstrap, Vector3.zero, new Vector3(20f, 0f, 20f));
				add("ItemHolding", bootstrap, typeof(ItemHoldingId)).transform.position = new Vector3(0f, -100f, 0f);
				inventory(bootstrap);
				cinema(bootstrap);
				rooms(bootstrap);
				defaultDialogues(bootstrap);

				// The cockpit: the pilot's seat and Aled in the co-pilot's, the autopilot between
				// them and the rover on its screen; Aled's mug behind them.
				GameObject seat = standardItem<Beldetra.InteractiveItem.Factory.CockpitChairItemId>("ItemCockpitSeat", bootstrap, typeof(Animator), typeof(HighlightingSystem.Highlighter));
				placeItem(seat, new Vector3(-1f, 0f, 7f), new Vector3(-1f, 0f, 6.2f));
				itemColliders(seat);
				GameObject aled = aledInCockpit(bootstrap);
				item<AutoPilotId>("AutoPilot", bootstrap).transform.position = new Vector3(0f, 0f, 9f);
				add("RoverBroken", bootstrap, typeof(RoverBrokenId));
				aledMug(bootstrap);
				aledMugFull(bootstrap);

				// The kitchen's tea machine and the corridor's typewriter.
				gertea(bootstrap);
				GameObject typewriter = standardItem<TypewriterItemId>("Typewriter", bootstrap, typeof(Animator), typeof(HighlightingSystem.Highlighter));
				itemColliders(typewriter);
				typewriter.GetComponent<TypewriterItemId>().DisplayText = Text("TYPEWRITER");
				placeItem(typewriter, new Vector3(1.5f, 0f, 0.5f), new Vector3(1.5f, 0f, -0.5f));
				airlock(bootstrap);
				activities(bootstrap);
				shipItems(bootstrap);
				roverTask(bootstrap);
				calibrateAndListen(bootstrap);
				basement(bootstrap);

				// A new game's intro: the cutscene under the intro object, which the level shows,
				// then the player seated in the pilot's chair.
				var intro = add("InitIntroSequence", bootstrap).AddComponent<InitIntroSequence>();
				intro.GameIntroObj = add("GameIntro", bootstrap);
				intro.GameIntroObj.SetActive(false);
				intro.Player = english.gameObject;
				intro.PlayerAnimator = english.TheAnimator;
				intro.IntroAnimation = "Base Layer.Cockpit Sit.SittingIdle";
				intro.Location = add("PilotSeat", bootstrap).transform;
				intro.Location.position = seat.transform.position;
				english.transform.position = seat.transform.position;
				GameObject camera = levelCamera("IntroCamera", intro.GameIntroObj, new Vector3(0f, 8f, -8f), 45f).gameObject;
				camera.tag = "MainCamera";
				// The intro's clip is a minute long; its animator starts it on the intro trigger.
				animator(camera, "IntroCamera", "Base Layer.idle", "Base Layer.idle -intro-> Base Layer.intro").speed = 1f / 60f;
				var cutscene = camera.AddComponent<StartIntroDialogue>();
				cutscene.planetsCamera = add("PlanetsCamera", intro.GameIntroObj, typeof(UnityEngine.Camera)).GetComponent<UnityEngine.Camera>();
				cutscene.introObject = intro.GameIntroObj;
				cutscene.englishAudio = english.GetComponent<LipSyncView>();
			}, shipUI);
		}

		/// <summary>
		/// The UI of the ship: that of a level the player walks, and the tutorial's button over the
		/// inventory's pouch.
		/// </summary>
		static void shipUI(GameObject bootstrap)
		{
			walkingUI(bootstrap);
			GameObject button = add("InventoryAButton", bootstrap, typeof(RectTransform));
			button.transform.position = new Vector3(1800f, 180f, 0f);
			button.SetActive(false);
			button.AddComponent<InventoryAButton>().ButtonImage = add("Image", button, typeof(RectTransform), typeof(Image)).GetComponent<RectTransform>();
			button.SetActive(true);
		}

		/// <summary>
		/// The UI of the levels the player walks: the interaction wheel, the arrows that lead out
		/// of a seat or a view, and the virtual stick at the bottom left. The inventory is among the
		/// level's objects, which the saved level is loaded into.
		/// </summary>
		static void walkingUI(GameObject bootstrap)
		{
			interactionWheel(bootstrap);
			navigationArrows(bootstrap);
			GameObject stick = add("VirtualStick", bootstrap, typeof(RectTransform), typeof(CanvasGroup));
			stick.transform.position = new Vector3(200f, 200f, 0f);
			((RectTransform)stick.transform).sizeDelta = new Vector2(300f, 300f);
			stick.AddComponent<VirtualStickView>();
		}

		/// <summary>
		/// The ship's story, in place of the graph asset's nodes: the start node is the intro,
		/// which the tutorial follows; the tea break leads to the cockpit simulator and the spill,
		/// which the act Calibrate and Listen follows; the landing stands on its own.
		/// </summary>
		static void shipStory(GameObject parent)
		{
			DependencyGraph graph = parent.GetComponentInChildren<DependencyGraphOwner>().behaviour;
			var intro = (DependencyNode)graph.primeNode;
			intro.State = StoryStates.Intro;
			storyChain(graph, intro, StoryStates.ExitChair, StoryStates.LeaveCockpit, StoryStates.InteractTutorial, StoryStates.InventoryOpened);
			storyChain(graph, null, StoryStates.FindCup, StoryStates.GetTea, StoryStates.HandCup, StoryStates.AledCup, StoryStates.CockpitMinigame,
				StoryStates.Spilledge);
			storyChain(graph, null, StoryStates.LandOnPlanet);
		}

		/// <summary>
		/// Story nodes one after the other, the first after the given node, or a root of its own.
		/// </summary>
		static void storyChain(DependencyGraph graph, DGNode after, params StoryStates[] states)
		{
			foreach (StoryStates state in states)
			{
				var node = graph.AddNode<DependencyNode>();
				node.State = state;
				if (after != null)
				{
					graph.ConnectNodes(after, node);
				}
				after = node;
			}
		}

		/// <summary>
		/// Puts an item and the spot the player walks to for it.
		/// </summary>
		static void placeItem(GameObject item, Vector3 position, Vector3 destination)
		{
			item.transform.position = position;
			item.GetComponentInChildren<ItemDestinationId>().transform.position = destination;
		}

		/// <summary>
		/// The item's colliders: the trigger the player's collector meets, a metre and a half
		/// across, and the box the pointer hits.
		/// </summary>
		static void itemColliders(GameObject item)
		{
			var collider = item.GetComponentInChildren<ItemColliderId>().GetComponent<BoxCollider>();
			collider.tag = "InteractiveItem";
			collider.isTrigger = true;
			collider.size = new Vector3(1.5f, 1f, 1.5f);
			item.GetComponentInChildren<ItemMouseColliderId>().GetComponent<BoxCollider>().size = new Vector3(0.6f, 1f, 0.6f);
		}

		/// <summary>
		/// The rooms: each a zone with its cinema camera and where the camera rests, its lights,
		/// and the region the player walks into, on the floor. The cockpit's arrow on the left
		/// leads out of the pilot's seat, or out to the corridor.
		/// </summary>
		static void rooms(GameObject parent)
		{
			room<BedroomId>("Bedroom", parent, new Vector3(-6.67f, 0f, 6.5f));
			CinemaRegion cockpit = room<CockpitId>("Cockpit", parent, new Vector3(0f, 0f, 6.5f));
			Transform toCorridor = add("ToCorridor", parent).transform;
			toCorridor.position = new Vector3(-1f, 0f, 2.5f);
			cockpit.mouseNavigation.Add(new Navigation { arrowPosition = ArrowPosition.Left, walkToPosiion = toCorridor, enabledOnTouch = true });
			room<QuartersId>("Quarters", parent, new Vector3(6.67f, 0f, 6.5f));
			room<LabId>("Lab", parent, new Vector3(-6.67f, 0f, 0f));
			room<CorridorId>("Corridor", parent, new Vector3(0f, 0f, 0f));
			room<KitchenId>("Kitchen", parent, new Vector3(6.67f, 0f, 0f));
			room<BasementId>("Basement", parent, new Vector3(-6.67f, 0f, -6.5f));
			room<EngineeringId>("Engineering", parent, new Vector3(0f, 0f, -6.5f));
			room<AirlockId>("Airlock", parent, new Vector3(6.67f, 0f, -6.5f));
		}

		static CinemaRegion room<T>(string name, GameObject parent, Vector3 centre) where T : Component
		{
			GameObject go = add(name, parent);
			go.transform.position = centre;
			go.AddComponent<T>();
			var zone = go.AddComponent<ZoneView>();
			zone.cinemaZone.camera = levelCamera<CinemaCameraView>(name + "Camera", go, new Vector3(0f, 8f, -8f), 45f);
			zone.cinemaZone.camera.tag = "MainCamera";
			var view = zone.cinemaZone.camera.GetComponent<CinemaCameraView>();
			view.distance = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			Transform cameraPosition = add(name + "CameraPosition", go).transform;
			cameraPosition.position = view.transform.position;
			cameraPosition.rotation = view.transform.rotation;
			zone.cinemaZone.extraCameras = new List<UnityEngine.Camera>();
			zone.cinemaZone.complexLights.realTimeLighting = add(name + "Lights", go).transform;
			var region = add("Region", go, typeof(BoxCollider)).GetComponent<BoxCollider>();
			region.size = new Vector3(6.6f, 3f, Mathf.Abs(centre.z) > 3f ? 6.9f : 5.9f);
			region.center = new Vector3(0f, 1.5f, 0f);
			region.isTrigger = true;
			region.tag = "CineCol";
			var cinemaRegion = new CinemaRegion { collider = region, cameraPosition = cameraPosition, mouseNavigation = new List<Navigation>() };
			zone.cinemaZone.cinemaRegions.Add(cinemaRegion);
			return cinemaRegion;
		}

		/// <summary>
		/// The lines played when an item has none of its own, and the tutorial's lines.
		/// </summary>
		static void defaultDialogues(GameObject parent)
		{
			GameObject go = add("DefaultDialogues", parent);
			say<UseDialogueTree>("Use", go, line(Characters.CE, "That doesn't go there."));
			say<NoCombineDialogue>("NoCombine", go, line(Characters.CE, "Those don't go together."));
			say<ExamineDialogueTree>("Examine", go, line(Characters.CE, "Nothing special."));
			say<TalkDialogueTree>("Talk", go, line(Characters.CE, "It isn't much of a talker."));
			say<InteractDialogueTree>("Interact", go, line(Characters.CE, "I can't do anything with that."));
			say<NoItemDialogueTree>("NoItem", go, line(Characters.CE, "I've nothing to use on it."));
			say<FirstInteractTree>("FirstInteract", go, line(Characters.CE, "Let's have a look."));
			say<TutorialCancelInteractTree>("CancelInteract", go, line(Characters.CE, "Maybe not."));
			say<TutorialFlappingTree>("Flapping", go, line(Characters.CE, "Make your mind up."));
			go.AddComponent<Beldetra.Dialogue.DefaultDialogues>();
		}

		/// <summary>
		/// Aled in the co-pilot's seat, named AJ as his animator is found by: his animator, with
		/// his states in the act Calibrate and Listen, his hands, his face that says his lines,
		/// and his dialogue: a greeting, English's reply, then two questions to choose from, each
		/// answered.
		/// </summary>
		static GameObject aledInCockpit(GameObject parent)
		{
			GameObject aled = standardItem<AledItemId>("AJ", parent, typeof(AudioSource), typeof(PreserveAnimatorOnDisable), typeof(HighlightingSystem.Highlighter));
			placeItem(aled, new Vector3(1f, 0f, 7f), new Vector3(-1f, 0f, 6.2f));
			itemColliders(aled);
			Animator theAnimator = animator(aled, "Aled", "Base Layer.CockpitSeat.SittingIdle", new[]
			{
				"Base Layer.CockpitSeat.SittingIdle -HandCup-> Base Layer.CockpitSeat.HandMug",
				"Base Layer.CockpitSeat.HandMug -> Base Layer.CockpitSeat.SittingIdle"
			}.Concat(aledCalibrateStates).ToArray());
			add("LeftHand", aled, typeof(AledLeftHandId));
			add("RightHand", aled, typeof(AledRightHandId));
			face(aled, Characters.AJ, theAnimator, aled.GetComponent<AudioSource>());
			GameObject dialogue = add("Dialogue", aled, typeof(ItemDialogue));
			var talk = tree<TalkDialogueTree>("Talk", dialogue);
			DialogueTree graph = talk.behaviour;
			var choice = node<MultipleChoiceNode>(graph, statement(graph, statement(graph, null, line(Characters.AJ, "Morning, English.")),
				line(Characters.CE, "Morning, Aled.", 1f, new AnimationClip { name = "FaceLayer.tutorial.tutorial1" })));
			statement(graph, statement(graph, choice, line(Characters.CE, "Fancy a cup of tea?")), line(Characters.AJ, "Go on then. Find my mug."));
			statement(graph, statement(graph, choice, line(Characters.CE, "Where are we?")), line(Characters.AJ, "Halfway to nowhere, as ever."));
			return aled;
		}

		/// <summary>
		/// Aled's mug on the cockpit floor: a grab item with its render, pivots, tea and icon. Its
		/// dialogues: the tea going to Aled, which takes the game to the cockpit simulator, and
		/// the lines when it is empty or tipped.
		/// </summary>
		static void aledMug(GameObject parent)
		{
			GameObject mug = grabItem<AledMugItemId, MugIconId>("AledMug", parent);
			placeItem(mug, new Vector3(-1.5f, 0f, 4f), new Vector3(-1.5f, 0f, 3f));
			var id = mug.GetComponent<AledMugItemId>();
			id.DisplayText = Text("ALED'S MUG");
			id.TeaRenderer = add("Tea", mug, typeof(MeshRenderer)).GetComponent<MeshRenderer>();
			id.TipDialogue = say<DTOwner>("TipDialogue", mug, line(Characters.CE, "Oops."));
			id.TipDialogueSofa = say<DTOwner>("TipDialogueSofa", mug, line(Characters.CE, "Oops, all over the sofa."));
			id.TipDialogueCockpit = say<DTOwner>("TipDialogueCockpit", mug, line(Characters.CE, "Oops, all over the controls."));
			id.TipPE = add("TipEffect", mug, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
			add("EnglishPickUp", mug);
			add("PickupPivot", mug, typeof(MugEnglishPickupPivotId));
			add("PickupFullPivot", mug, typeof(MugEnglishPickupFullPivotId));
			add("TopPivot", mug, typeof(MugEnglishTopPivotId));
			add("AledTakePivot", mug, typeof(MugAledTakePivotId));
			say<UseEmptyCupAled>("UseEmptyCupAled", mug, line(Characters.AJ, "It's empty, English."));
			say<Assets.Scripts.Dialogue.MugFullOnGertea>("MugFullOnGertea", mug, line(Characters.CE, "It's full already."));
			var handed = tree<AledMugFullOnAled>("AledMugFullOnAled", mug);
			DialogueTree graph = handed.behaviour;
			var progress = node<ProgressStory>(graph, statement(graph, null, line(Characters.AJ, "Lovely. Now, take us in, will you?")));
			typeof(ProgressStory).GetField("storyState", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(progress, StoryStates.HandCup);
			var simulator = node<SignalNode>(graph, progress);
			simulator.Signal = DialogueSignalNodeSignals.SignalNodeSignals.StartCockpitSimulator;
			simulator.WaitForCallback = false;
		}

		/// <summary>
		/// Aled's full mug, an item of its own beside his mug, kept out of the ship where removed
		/// items are held.
		/// </summary>
		static void aledMugFull(GameObject parent)
		{
			GameObject mug = grabItem<AledMugFullItemId, MugIconId>("AledMugFull", parent.GetComponentInChildren<ItemHoldingId>().gameObject);
			mug.GetComponent<AledMugFullItemId>().DisplayText = Text("ALED'S TEA");
			add("EnglishPickUp", mug);
		}

		/// <summary>
		/// The tea machine in the kitchen: its animator, the slider the mug goes on, and what is
		/// said when it is looked at.
		/// </summary>
		static void gertea(GameObject parent)
		{
			GameObject gertea = standardItem<GerteaItemId>("Gertea", parent, typeof(HighlightingSystem.Highlighter));
			placeItem(gertea, new Vector3(7f, 0f, 1.5f), new Vector3(7f, 0f, 0.5f));
			itemColliders(gertea);
			gertea.GetComponent<GerteaItemId>().DisplayText = Text("GERTEA");
			animator(gertea, "Gertea", "Base Layer.Idle", "Base Layer.Idle -MakeTea-> Base Layer.MakeTea", "Base Layer.MakeTea -> Base Layer.Idle");
			add("Slider", gertea, typeof(GerteaSliderPivot));
			GameObject dialogue = add("Dialogue", gertea, typeof(ItemDialogue));
			say<ExamineDialogueTree>("Examine", dialogue, line(Characters.CE, "Gertea. She makes the tea."));
		}

		/// <summary>
		/// A grab item: a standard item with its render, the pivots it moves between, its examine
		/// pivot, its icon in the inventory and its dialogue.
		/// </summary>
		static GameObject grabItem<T, TIcon>(string name, GameObject parent) where T : ItemId where TIcon : ItemIconId
		{
			GameObject go = standardItem<T>(name, parent, typeof(Animator), typeof(HighlightingSystem.Highlighter));
			itemColliders(go);
			add("ItemRender", go, typeof(ItemRenderId));
			GameObject pivots = add("PivotArea", go, typeof(ItemPivotAreaId));
			add(name + "Pivot", pivots, typeof(ItemActivePivotId));
			add("DefaultPivot", go, typeof(ItemDefaultPivotRefId));
			add("ExaminePivot", go).AddComponent<ItemExaminePivotRefId>().TheExaxminePivot = new ItemExaxminePivot();
			add(name + "Icon", go, typeof(RectTransform), typeof(Image), typeof(TIcon));
			add("Dialogue", go, typeof(ItemDialogue));
			return go;
		}

		/// <summary>
		/// A line one of the characters says, its subtitle also the text it is chosen by.
		/// </summary>
		static Statement line(Characters character, string text, float length = 2f, AnimationClip face = null)
		{
			var lipSync = ScriptableObject.CreateInstance<LipSyncSO>();
			lipSync.Character = character;
			lipSync.Length = length;
			lipSync.Animation = face;
			lipSync.Subtitles = new DialogDisplay();
			lipSync.Subtitles.Add(Language.English, text);
			lipSync.ChoiceText = new DialogDisplay();
			lipSync.ChoiceText.Add(Language.English, text);
			return new Statement { LipSync = lipSync };
		}

		/// <summary>
		/// A dialogue tree the scene holds, played when the game asks for it.
		/// </summary>
		static T tree<T>(string name, GameObject parent) where T : DTOwner
		{
			var owner = add(name, parent).AddComponent<T>();
			owner.enableAction = GraphOwner.EnableAction.DoNothing;
			owner.behaviour = ScriptableObject.CreateInstance<DialogueTree>();
			return owner;
		}

		/// <summary>
		/// A dialogue of one line.
		/// </summary>
		static T say<T>(string name, GameObject parent, Statement said) where T : DTOwner
		{
			T owner = tree<T>(name, parent);
			statement(owner.behaviour, null, said);
			return owner;
		}

		static T node<T>(DialogueTree tree, NodeCanvas.Framework.Node after) where T : NodeCanvas.Framework.Node
		{
			T added = tree.AddNode<T>();
			if (after != null)
			{
				tree.ConnectNodes(after, added);
			}
			return added;
		}

		static StatementNode statement(DialogueTree tree, NodeCanvas.Framework.Node after, Statement said)
		{
			StatementNode node = node<StatementNode>(tree, after);
			node.statement = said;
			return node;
		}

		/// <summary>
		/// The airlock: its door with the line it says before the ship has landed, the helmet the
		/// player puts on in it with the pivots it takes in the hands and on the chest, and where
		/// the player comes back in.
		/// </summary>
		static void airlock(GameObject parent)
		{
			GameObject door = standardItem<AirlockDoorItemId>("AirlockDoor", parent, typeof(Animator), typeof(HighlightingSystem.Highlighter));
			placeItem(door, new Vector3(5f, 0f, -4.5f), new Vector3(5f, 0f, -3.5f));
			itemColliders(door);
			door.GetComponent<AirlockDoorItemId>().DisplayText = Text("AIRLOCK");
			say<InteractNotLanded>("NotLanded", door, line(Characters.CE, "Not while we're still flying."));
			GameObject helmet = add("Helmet", parent, typeof(HelmetItemId));
			add("ActivePivot", add("PivotArea", helmet, typeof(ItemPivotAreaId)), typeof(ItemActivePivotId));
			add("DefaultPivot", helmet, typeof(ItemDefaultPivotRefId));
			add("LeftHandPivot", helmet, typeof(HelmetLeftHandPivotId));
			add("RightHandPivot", helmet, typeof(HelmetRightHandPivotId));
			add("ChestPivot", helmet, typeof(HelmetChestPivotId));
			add("EnterPosition", parent, typeof(EnterImperialisePositionId));
			afterLanding(parent, door);
		}
	}
}
