// What the level scenes share: the story graph's owner, the player character with its footsteps, the
// cameras with their post effects, the level's sounds, the cinema, the dialogues and the items; and the
// level's UI: the pause menu, the dialogue's screen, the tutorial's text, the
// cutscene's skip buttons, the sign-out dialog, the inventory with the name of the item in view, and
// the interaction wheel.
using System.Collections.Generic;
using System.Reflection;
using Assets.Beldetra.IoC.Cinema;
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.Tutorials._View;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._View;
using Beldetra.Common;
using Beldetra.GuiInput;
using Beldetra.InteractionWheel;
using Beldetra.Inventory;
using Beldetra.ItemCollector;
using Beldetra.ItemNameDisplay;
using Beldetra.Options;
using Beldetra.Player.Move;
using Beldetra.Tutorial;
using Beldetra.UI;
using Calratec;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using Calratec.InputManager.GUI;
using Calratec.Menu;
using HighlightingSystem;
using NodeCanvas.DependencyGraph;
using RootMotion.FinalIK;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Audio;
using UnityEngine.UI;
using UnityStandardAssets.CinematicEffects;
using UnityStandardAssets.ImageEffects;

namespace Player
{
	public static partial class Scenes
	{
		/// <summary>
		/// The owner of the scene's story graph; in place of the asset, a graph holding only its start
		/// node (the graph starts from it) with the story's first milestone, titled with the level's
		/// name, which a save of the level shows.
		/// </summary>
		static void storyGraph(GameObject parent)
		{
			var owner = add("StoryGraph", parent).AddComponent<DependencyGraphOwner>();
			owner.behaviour = ScriptableObject.CreateInstance<DependencyGraph>();
			var milestone = ScriptableObject.CreateInstance<StoryMetadataSO>();
			milestone.Title = Text(parent.name).Text;
			owner.behaviour.AddNode<DependencyNode>()._StoryMetadata = milestone;
		}

		/// <summary>
		/// The player character: its mover with the animator, nav agent and obstacle, its head, hands
		/// and chest, the walk target its destination handler moves, the rubber glove it finds under
		/// it, its body and foot IK, and its face that says its lines; the item collector with the
		/// reach it collects items in, the kinematic body that takes trigger messages, and its body
		/// that walks into the rooms' camera zones.
		/// </summary>
		static PlayerMoveMono player(GameObject parent)
		{
			GameObject english = add("English", parent, typeof(Animator), typeof(NavMeshAgent), typeof(NavMeshObstacle), typeof(AudioSource), typeof(FullBodyBipedIK));
			add("RubberGlove", english, typeof(MeshRenderer), typeof(RubberGloveEngId));
			add("Chest", english, typeof(EnglishChestId));
			add("Grounder", english, typeof(PlayerMoveGrounder), typeof(GrounderFBBIK));
			var mover = english.AddComponent<PlayerMoveMono>();
			mover.TheAnimator = english.GetComponent<Animator>();
			mover.NavAgent = english.GetComponent<NavMeshAgent>();
			mover.HeadTransform = add("Head", english, typeof(EnglishHeadLookAtId)).transform;
			mover.RightHand = add("RightHand", english, typeof(EnglishRightHandId)).transform;
			mover.LeftHand = add("LeftHand", english, typeof(EnglishLeftHandId)).transform;
			mover.WorldDestination = add("WorldDestination", parent).transform;
			face(english, Characters.CE, mover.TheAnimator, english.GetComponent<AudioSource>());
			footsteps(english);
			english.AddComponent<PlayerItemCollectorMono>();
			var reach = english.AddComponent<BoxCollider>();
			reach.isTrigger = true;
			reach.size = new Vector3(3f, 2f, 3f);
			reach.center = new Vector3(0f, 1f, 0f);
			english.AddComponent<Rigidbody>().isKinematic = true;
			GameObject body = add("Body", english, typeof(CinemaCharacterView));
			var bodyCollider = body.AddComponent<BoxCollider>();
			bodyCollider.isTrigger = true;
			bodyCollider.size = new Vector3(0.5f, 2f, 0.5f);
			bodyCollider.center = new Vector3(0f, 1f, 0f);
			mover.TheAnimator.runtimeAnimatorController = englishController();
			return mover;
		}

		/// <summary>
		/// A character's face that says its lines: its voice, and the face's animations on the
		/// animator's second layer.
		/// </summary>
		static LipSyncView face(GameObject go, Characters who, Animator theAnimator, AudioSource voice)
		{
			var theFace = go.AddComponent<LipSyncView>();
			theFace._character = who;
			theFace._animator = theAnimator;
			theFace._audioSource = voice;
			theFace._defaultAnimation = "Idle";
			theFace._faceAnimationLayer = 1;
			return theFace;
		}

		/// <summary>
		/// A character's mover, walking it by its animator and nav agent.
		/// </summary>
		static T characterMover<T>(GameObject walker) where T : CharacterMover
		{
			var theMover = walker.AddComponent<T>();
			theMover._animator = walker.GetComponent<Animator>();
			theMover._navAgent = walker.GetComponent<NavMeshAgent>();
			return theMover;
		}

		/// <summary>
		/// The player's animator controller: standing idle, turning round, turning on the spot and
		/// the step into a spot; sitting down in the pilot's chair, getting out of it and handing the
		/// mug from it; picking up, using, and making tea at the tea machine. Each action goes back
		/// to where it started. Also the step out of the seat, and the airlock's and the planet's
		/// surface's actions.
		/// </summary>
		static RuntimeAnimatorController englishController()
		{
			const string idle = "Base Layer.Movement.Idle";
			const string seated = "Base Layer.Cockpit Sit.SittingIdle";
			var transitions = new List<string>
			{
				seated + " -!Sitting-> Base Layer.Cockpit Sit.SittingOutChair",
				"Base Layer.Cockpit Sit.SittingOutChair -> " + idle,
				seated + " -HandCup-> Base Layer.Cockpit Sit.SpecialCases.HandMug",
				"Base Layer.Cockpit Sit.SpecialCases.HandMug -> " + seated,
				idle + " -Sitting-> Base Layer.Cockpit Sit.SittingInChair",
				"Base Layer.Cockpit Sit.SittingInChair -> " + seated,
				idle + " -SHOULD_TURN-> Base Layer.Turn Blend Tree",
				"Base Layer.Turn Blend Tree -> " + idle,
				"Base Layer.Movement.WalkingOnSpot -!TurnOnSpot-> " + idle,
				idle + " -Step-> Base Layer.Movement.step.shortstep",
				seated + " -Step-> Base Layer.Movement.step.shortstep",
				"Base Layer.Movement.step.shortstep -> " + idle
			};
			transitions.AddRange(activityStates);
			transitions.AddRange(rencontreStates);
			transitions.AddRange(shipItemStates);
			transitions.AddRange(calibrateStates);
			transitions.AddRange(basementStates);
			foreach (string[] action in new[] { new[] { "Grab", "Inventory.grab" }, new[] { "Use", "Inventory.use1" }, new[] { "MakeTea", "Interaction Gags.gertea" }, new[] { "ExitShip", "Open Door.ExitShip" }, new[] { "EnterShip", "Open Door.EnterShip" }, new[] { "ShipExit", "Outside.ShipExit" }, new[] { "ShipEnter", "Outside.ShipEnter" }, new[] { "OpenCrate", "Interaction Gags.OpenCrate" }, new[] { "Binoculars", "Interaction Gags.Binoculars" }, new[] { "UseMetalDetector", "Interaction Gags.UseMetalDetector" } })
			{
				transitions.Add(idle + " -" + action[0] + "-> Base Layer." + action[1]);
				transitions.Add("Base Layer." + action[1] + " -> " + idle);
			}
			return EngineHost.AnimatorController("English", idle, transitions.ToArray());
		}

		/// <summary>
		/// The player's footsteps: a sound at each foot, which the walk sounds in turn.
		/// </summary>
		static void footsteps(GameObject english)
		{
			foreach (FootType side in new[] { FootType.Left, FootType.Right })
			{
				add(side + "Foot", english, typeof(AudioSource)).AddComponent<FootstepRaycaster>().Foot = side;
			}
			var steps = english.AddComponent<PlayerFootsteps>();
			steps.AveragePitch = 1f;
			steps.AverageVolume = 0.8f;
			steps.PitchDeviation = steps.VolumeDeviation = 0.1f;
		}

		/// <summary>
		/// The level's sounds at its root: the hum its rooms fade in and out (each room with no
		/// audio zone of its own takes it), the step heard where the floor has no sound of its
		/// own, and the laughter a dialogue's laugh track plays.
		/// </summary>
		static void levelAudio(GameObject parent)
		{
			GameObject ambience = add("Ambience", parent);
			var zone = ambience.AddComponent<AudioZone>();
			var hum = add("Hum", ambience, typeof(AudioSource)).AddComponent<SFXView>();
			hum.Clip = clip(parent.name + "Hum", 30f);
			hum.AudioSettings = hum.gameObject.AddComponent<AudioSourceSettings>();
			hum.AudioSettings.Loop = true;
			zone.ambientSounds.Add(hum);
			foreach (ZoneView room in parent.GetComponentsInChildren<ZoneView>(true))
			{
				if (room.cinemaZone.audioZone == null)
				{
					room.cinemaZone.audioZone = zone;
				}
			}
			add("DefaultFootsteps", parent).AddComponent<DefaultFootstepAudio>().Clip = new[] { clip("Step", 0.3f) };
			var laughs = add("LaughTrack", parent, typeof(AudioSource)).AddComponent<LaughTrackView>();
			laughs._audioSource = laughs.GetComponent<AudioSource>();
			laughs.LaughterClips.Add(clip("Laugh", 2f));
		}

		/// <summary>
		/// A camera of a level, at a position looking down at the given angle toward +z, with the
		/// post effects the graphics options switch.
		/// </summary>
		static UnityEngine.Camera levelCamera(string name, GameObject parent, Vector3 position, float pitch)
		{
			return levelCamera<CameraView>(name, parent, position, pitch);
		}

		/// <summary>
		/// A camera of a level with its view of the given kind.
		/// </summary>
		static UnityEngine.Camera levelCamera<T>(string name, GameObject parent, Vector3 position, float pitch) where T : CameraView
		{
			GameObject camera = add(name, parent, typeof(UnityEngine.Camera), typeof(SENaturalBloomAndDirtyLens), typeof(Bloom), typeof(VignetteAndChromaticAberration), typeof(DepthOfField), typeof(Antialiasing), typeof(CameraMotionBlur), typeof(ScreenSpaceReflection), typeof(ScreenSpaceAmbientOcclusion), typeof(HighlightingRenderer));
			camera.transform.position = position;
			camera.transform.rotation = Quaternion.Euler(pitch, 0f, 0f);
			camera.AddComponent<T>();
			return camera.GetComponent<UnityEngine.Camera>();
		}

		/// <summary>
		/// The level's main camera.
		/// </summary>
		static UnityEngine.Camera mainCamera(GameObject parent, Vector3 position, float pitch)
		{
			UnityEngine.Camera camera = levelCamera("MainCamera", parent, position, pitch);
			camera.tag = "MainCamera";
			return camera;
		}

		/// <summary>
		/// The floor the player walks, size across at its centre: a click on it sends the player
		/// there; it is the walkable ground the scene's navmesh is baked on.
		/// </summary>
		static void floor(GameObject parent, Vector3 centre, Vector3 size)
		{
			GameObject go = add("Floor", parent, typeof(BoxCollider), typeof(GroundAndWallClickableView));
			go.transform.position = centre;
			go.GetComponent<BoxCollider>().size = size;
			EngineHost.BakeNavMesh(centre, size);
		}

		static readonly Dictionary<string, AudioClip> clips = new Dictionary<string, AudioClip>();

		/// <summary>
		/// A sound the scenes share by its name, as they share an asset: in place of its content,
		/// silence of its length.
		/// </summary>
		static AudioClip clip(string name, float seconds)
		{
			AudioClip sound;
			if (!clips.TryGetValue(name, out sound))
			{
				sound = AudioClip.Create(name, (int)(seconds * 44100), 2, 44100, false);
				clips.Add(name, sound);
			}
			return sound;
		}

		/// <summary>
		/// The level's cinema: the audio listener it takes to the camera in use, the line it plays
		/// to try the dialogue volume, and the mixer with its snapshots, in place of the assets.
		/// </summary>
		static void cinema(GameObject parent)
		{
			GameObject go = add("Cinema", parent);
			var view = go.AddComponent<CinemaView>();
			view.audioListener = add("AudioListener", go, typeof(AudioListener)).GetComponent<AudioListener>();
			view.dialogueVolumeTester = add("DialogueTester", go, typeof(AudioSource), typeof(DialogueTester)).GetComponent<DialogueTester>();
			view.dialogueVolumeTester.AudioSource = view.dialogueVolumeTester.GetComponent<AudioSource>();
			view.dialogueVolumeTester.TestClips.Add(clip("TestLine", 2f));
			view.master = new AudioMixer();
			view.Paused = new AudioMixerSnapshot();
			view.Normal = new AudioMixerSnapshot();
			view.NoPower = new AudioMixerSnapshot();
			view.Outside = new AudioMixerSnapshot();
			view.Intro = new AudioMixerSnapshot();
		}

		/// <summary>
		/// A dialogue the scene holds; in place of its asset, a tree that ends at once.
		/// </summary>
		static T dialogue<T>(string name, GameObject parent) where T : DTOwner
		{
			var owner = add(name, parent).AddComponent<T>();
			owner.behaviour = ScriptableObject.CreateInstance<DialogueTree>();
			owner.behaviour.AddNode<FinishNode>();
			return owner;
		}

		/// <summary>
		/// An item: its id, with the object its factory moves under it.
		/// </summary>
		static GameObject item<T>(string name, GameObject parent, params System.Type[] components) where T : Component
		{
			GameObject go = add(name, parent, components);
			add("ItemTransform", go, typeof(ItemTransformId));
			go.AddComponent<T>();
			return go;
		}

		/// <summary>
		/// A standard item: its id with its display text, and the objects its factory finds under it
		/// (where it moves, where the player walks to, its collider and the one the pointer hits).
		/// </summary>
		static GameObject standardItem<T>(string name, GameObject parent, params System.Type[] components) where T : ItemId
		{
			GameObject go = add(name, parent, components);
			add("ItemTransform", go, typeof(ItemTransformId));
			add("ItemDestination", go, typeof(ItemDestinationId));
			add("ItemCollider", go, typeof(BoxCollider), typeof(ItemColliderId));
			add("ItemMouseCollider", go, typeof(BoxCollider), typeof(ItemMouseColliderId));
			go.AddComponent<T>().DisplayText = ScriptableObject.CreateInstance<MenuTextSO>();
			return go;
		}

		/// <summary>
		/// The UI every level holds: the pause menu, the dialogue's screen, the tutorial's text, the
		/// cutscene's skip buttons and the sign-out dialog.
		/// </summary>
		static void levelUI(GameObject parent)
		{
			pauseMenu(parent);
			dialogueScreen(parent);
			tutorialText(parent);
			skipAndCancelMenu(parent);
			signOutDialog(parent);
		}

		/// <summary>
		/// The pause menu: Resume, Save, Load and Exit down the middle of the screen, and the save
		/// menu that Save (or the typewriter) and Load open in place of them, which goes back to
		/// them.
		/// </summary>
		static void pauseMenu(GameObject parent)
		{
			CanvasGroupFader canvasGroup = hidden("PauseMenu", parent);
			GameObject menus = canvasGroup.gameObject;
			menus.AddComponent<ColorScheme>();
			var pause = menus.AddComponent<Calratec.Menu.PauseMenu>();
			pause.canvasGroup = canvasGroup;
			pause.pauseMenu = subMenu("Main", menus);
			GameObject main = pause.pauseMenu.gameObject;
			SubMenu slots = saveMenu(menus, pause.pauseMenu);
			var resume = button<Resume>(main, "Resume", 960f, 640f);
			var save = button<SaveGame>(main, "Save", 960f, 540f);
			save.current = pause.pauseMenu;
			save.next = slots;
			var load = button<LoadGame>(main, "Load", 960f, 440f);
			load.current = pause.pauseMenu;
			load.next = slots;
			button<Calratec.Menu.ExitGame>(main, "Exit", 960f, 340f);
			pause.FirstSelectable = pause.pauseMenu.FirstSelectable = resume.gameObject;
		}

		/// <summary>
		/// The dialogue's screen: the subtitle, shown while the subtitles are on, the reminder, and
		/// two lines to choose from at the bottom of the screen.
		/// </summary>
		static void dialogueScreen(GameObject parent)
		{
			GameObject ui = add("DialogueUI", parent);
			var text = ui.AddComponent<TextRenderView>();
			CanvasGroupFader subtitle = fader("Subtitle", ui, typeof(RectTransform), typeof(Text));
			subtitle.gameObject.AddComponent<SubtitleText>();
			text._mainTextBox = subtitle.GetComponent<Text>();
			text._reminderTextBox = add("Reminder", ui, typeof(RectTransform), typeof(Text)).GetComponent<Text>();
			text._subtitleRows = 2;
			text._textElement = new List<TouchDialogueChoice>();
			for (int i = 0; i < 2; i++)
			{
				GameObject choice = add("Choice" + i, ui, typeof(RectTransform), typeof(CanvasGroup));
				choice.transform.position = new Vector3(960f, 300f - 100f * i, 0f);
				((RectTransform)choice.transform).sizeDelta = new Vector2(1200f, 80f);
				var line = choice.AddComponent<TouchDialogueChoice>();
				line.canvasGroup = choice.AddComponent<CanvasGroupFader>();
				line.canvasGroup.InstandOff();
				line.text = add("Text", choice, typeof(RectTransform), typeof(Text)).GetComponent<Text>();
				line.selectionIcon = add("Icon", choice, typeof(RectTransform), typeof(Image)).GetComponent<Image>();
				text._textElement.Add(line);
			}
		}

		/// <summary>
		/// The tutorial's texts, each saying its name, and the text that shows the hint.
		/// </summary>
		static void tutorialText(GameObject parent)
		{
			var texts = new AllTutorialTexts();
			foreach (FieldInfo field in typeof(AllTutorialTexts).GetFields())
			{
				field.SetValue(texts, new TutorialText { Touch = Text(field.Name) });
			}
			add("TutorialTexts", parent).AddComponent<TutorialTextMono>().TutorialTexts = texts;
			GameObject hint = add("TutorialText", parent, typeof(CanvasGroup), typeof(CanvasGroupFader));
			hint.AddComponent<TutorialTextView>()._reminderTextBox = add("Text", hint, typeof(RectTransform), typeof(Text)).GetComponent<Text>();
		}

		/// <summary>
		/// The cutscene's buttons: skip, cancel, and the one saying it can't be skipped, each
		/// hidden until the menu shows it.
		/// </summary>
		static void skipAndCancelMenu(GameObject parent)
		{
			GameObject go = add("SkipAndCancelMenu", parent);
			var menu = go.AddComponent<SkipAndCancelMenuView>();
			menu.SkipMenu = skipButton(go, "Skip");
			menu.CancelMenu = skipButton(go, "Cancel");
			menu.CantSkip = skipButton(go, "CantSkip");
		}

		static SkipAndCancelButtons skipButton(GameObject parent, string name)
		{
			GameObject go = add(name, parent, typeof(RectTransform), typeof(CanvasGroup));
			var skip = go.AddComponent<SkipAndCancelButtons>();
			skip.CanvasGroup = go.AddComponent<CanvasGroupFader>();
			skip.CanvasGroup.InstandOff();
			skip.ButtonImage = go.GetComponent<RectTransform>();
			return skip;
		}

		/// <summary>
		/// The dialog that says the session's user signed out, with its buttons to sign back in or
		/// go back to the title.
		/// </summary>
		static void signOutDialog(GameObject parent)
		{
			CanvasGroupFader canvas = hidden("SignOutDialog", parent);
			GameObject go = canvas.gameObject;
			go.AddComponent<ColorScheme>();
			var dialog = go.AddComponent<EngagedUserSignOutDialog>();
			dialog.Canvas = canvas;
			dialog.WarningText = add("WarningText", go, typeof(Text)).GetComponent<Text>();
			dialog.MenuText = Text("<old_name> has signed out.");
			button<SignBackInButton>(go, "SignBackIn", 760f, 400f);
			button<ReturnToMainMenuButton>(go, "ReturnToMainMenu", 1160f, 400f).SignOutDialog = dialog;
		}

		/// <summary>
		/// The inventory: its animator, the pouch that opens it at the bottom right, the selected
		/// slot left of it and three slots up above it, each of which an item can be combined with,
		/// the menu of a slot (Equip, Examine and Combine) to their left at the slot's height, and
		/// the view that shows an item up close, out of the level, with its camera drawn over the
		/// others and the box its rays hit to turn the item, behind it; and the name of the item in
		/// view. The slots come in once the inventory has opened; the slot's menu goes as the
		/// inventory closes, or as the menu's way out plays.
		/// </summary>
		static void inventory(GameObject parent)
		{
			GameObject go = add("Inventory", parent, typeof(CanvasGroup));
			Animator theAnimator = animator(go, "Inventory", "Base Layer.Idle",
				"Base Layer.Idle -open-> Base Layer.Open",
				"Base Layer.Open -> Base Layer.Open-Idle",
				"Base Layer.Open-Idle -equip-> Base Layer.Equip",
				"Base Layer.Open-Idle -ExamineMenu-> Base Layer.Selection.ExamineMenu.Open-ExamineMenu",
				"Base Layer.Open-Idle -!open-> Base Layer.Close",
				"Base Layer.Selection.ExamineMenu.Open-ExamineMenu -equip-> Base Layer.Equip",
				"Base Layer.Selection.ExamineMenu.Open-ExamineMenu -!ExamineMenu-> Base Layer.Selection.ExamineMenu.Open-ExamineMenuExit",
				"Base Layer.Selection.ExamineMenu.Open-ExamineMenuExit -> Base Layer.Open-Idle",
				"Base Layer.Equip -> Base Layer.Close",
				"Base Layer.Close -> Base Layer.Idle",
				"Base Layer.Idle -use-> Base Layer.Use",
				"Base Layer.Use -> Base Layer.Idle",
				"Base Layer.Idle -empty-> Base Layer.Open-Moth",
				"Base Layer.Open-Moth -> Base Layer.Idle",
				"Base Layer.Idle -emptyWithActive-> Base Layer.Open-Nothing",
				"Base Layer.Open-Nothing -> Base Layer.Idle",
				"Base Layer.Idle -PopActiveItem-> Base Layer.Pop Active Item",
				"Base Layer.Pop Active Item -> Base Layer.Idle");
			EngineHost.Activates(theAnimator.runtimeAnimatorController, "Base Layer.Close", "ExamineMenu", false);
			EngineHost.Activates(theAnimator.runtimeAnimatorController, "Base Layer.Selection.ExamineMenu.Open-ExamineMenuExit", "ExamineMenu", false);
			var theInventory = go.AddComponent<InventoryMono>();
			theInventory.TheAnimator = theAnimator;
			add("Selected", go, typeof(RectTransform), typeof(InventoryItemSelectedId)).transform.position = new Vector3(1650f, 100f, 0f);
			for (int i = 0; i < 3; i++)
			{
				GameObject slot = add("Slot" + i, go, typeof(RectTransform), typeof(Image), typeof(InventoryItemSlotId), typeof(InventoryItemClickableView));
				var combined = slot.AddComponent<InventorySlotMenuItem>();
				combined.LerpCurveIn = combined.LerpCurveOut = combined.LerpCurveReturn = AnimationCurve.Linear(0f, 0f, 1f, 1f);
				slot.transform.position = new Vector3(1800f, 250f + 120f * i, 0f);
				EngineHost.Activates(theAnimator.runtimeAnimatorController, "Base Layer.Open", slot.name, false);
				EngineHost.Activates(theAnimator.runtimeAnimatorController, "Base Layer.Open-Idle", slot.name, true);
			}
			GameObject menu = add("ExamineMenu", go, typeof(RectTransform), typeof(ColorScheme));
			menu.transform.position = new Vector3(1550f, 0f, 0f);
			button<EquipMenuItem>(menu, "Equip", 1550f, 40f, 250f, 70f);
			button<ExamineMenuItem>(menu, "Examine", 1550f, -40f, 250f, 70f);
			button<CombineMenuItem>(menu, "Combine", 1550f, -120f, 250f, 70f);
			menu.SetActive(false);
			GameObject view = add("ExamineView", parent);
			view.transform.position = new Vector3(0f, -200f, 0f);
			UnityEngine.Camera examineCamera = add("ExamineCamera", view, typeof(UnityEngine.Camera)).GetComponent<UnityEngine.Camera>();
			examineCamera.depth = 2f;
			examineCamera.cullingMask = 1 << 5;
			view.AddComponent<ExamineMenuMono>().theCamera = examineCamera;
			add("Pivot", view, typeof(ExamineMenuPivotId)).transform.localPosition = new Vector3(0f, 0f, 2f);
			GameObject drag = guiBox(add("Drag", view), 20f);
			drag.transform.localPosition = new Vector3(0f, 0f, 10f);
			drag.AddComponent<ExamineMenuClickableView>();
			add("Pouch", parent, typeof(RectTransform), typeof(PouchClickableView)).transform.position = new Vector3(1800f, 100f, 0f);
			GameObject itemName = add("ItemName", parent, typeof(Text));
			itemName.AddComponent<ItemNameDisplayId>().DisplayText = itemName.GetComponent<Text>();
		}

		/// <summary>
		/// The arrows at the edges of the screen that lead out of a seat or a view: left, right,
		/// at the bottom and at the top, each with its arrow and the marker shown before the
		/// pointer is over it.
		/// </summary>
		static void navigationArrows(GameObject parent)
		{
			navigationArrow(parent, ArrowPosition.Left, new Vector3(100f, 540f, 0f));
			navigationArrow(parent, ArrowPosition.Right, new Vector3(1820f, 540f, 0f));
			navigationArrow(parent, ArrowPosition.Bottom, new Vector3(960f, 100f, 0f));
			navigationArrow(parent, ArrowPosition.Top, new Vector3(960f, 980f, 0f));
		}

		static void navigationArrow(GameObject parent, ArrowPosition position, Vector3 at)
		{
			CanvasGroupFader canvas = fader(position + "Arrow", parent, typeof(RectTransform));
			canvas.transform.position = at;
			((RectTransform)canvas.transform).sizeDelta = new Vector2(150f, 150f);
			GameObject go = canvas.gameObject;
			go.SetActive(false);
			var arrow = go.AddComponent<NavigationCollider>();
			arrow.ArrowPosition = position;
			arrow.canvas = canvas;
			arrow.Arrow = add("Arrow", go, typeof(RectTransform)).GetComponent<RectTransform>();
			arrow.Marker = add("Marker", go, typeof(RectTransform)).GetComponent<RectTransform>();
			go.SetActive(true);
		}

		/// <summary>
		/// The interaction wheel: its animator, the camera it is seen by, drawn over the level's,
		/// which shows one pixel of the screen per unit, where it sits, its button over an item,
		/// the sizers of the button and the wheel, the use icons, and its four wedges around the
		/// button: Interact above, Talk right, Look below, Use left, there from the wheel's opening
		/// until it has closed. The button and the wedges are boxes its camera's rays hit.
		/// </summary>
		static void interactionWheel(GameObject parent)
		{
			GameObject go = add("InteractionWheel", parent);
			var wheel = go.AddComponent<InteractionWheelId>();
			wheel.TheAnimator = animator(go, "InteractionWheel", "Base Layer.idle-noselect", wheelTransitions());
			foreach (string wedge in new[] { "InteractWedge", "TalkWedge", "LookWedge", "UseWedge" })
			{
				EngineHost.Activates(wheel.TheAnimator.runtimeAnimatorController, "Base Layer.iWheel-On.iWheel-Idle.in", "Wheel/" + wedge, true);
				EngineHost.Activates(wheel.TheAnimator.runtimeAnimatorController, "Base Layer.idle-noselect", "Wheel/" + wedge, false);
			}
			wheel.GuiCamera = add("GuiCamera", go, typeof(UnityEngine.Camera)).GetComponent<UnityEngine.Camera>();
			wheel.GuiCamera.transform.position = new Vector3(960f, 540f, 0f);
			wheel.GuiCamera.orthographic = true;
			wheel.GuiCamera.orthographicSize = 540f;
			wheel.GuiCamera.depth = 1f;
			wheel.GuiCamera.cullingMask = 1 << 5;
			wheel.WheelTransform = add("Wheel", go).transform;
			wheel.PointerClickTransform = add("PointerClick", go).transform;
			wheel.HeadLookAtTransform = add("HeadLookAt", go).transform;
			GameObject buttons = add("Buttons", wheel.WheelTransform.gameObject, typeof(InteractionWheelButtonCollectionId));
			guiBox(add("WheelButton", buttons), 120f).AddComponent<UIItemClickableView>();
			add("Selection", go, typeof(InteractionWheelSelectionId));
			foreach (System.Type sizer in new[] { typeof(IWButtonNormalSizerId), typeof(IWButtonTutorialSizerId), typeof(IWWheelNormalSizerId), typeof(IWWheelTutorialSizerId) })
			{
				var id = (IWPositionerSizerId)add(sizer.Name, go, typeof(MeshRenderer)).AddComponent(sizer);
				id.TheCamera = wheel.GuiCamera;
				id.TransformAsCenter = id.transform;
			}
			add("UseIcon", go, typeof(SpriteRenderer), typeof(InteractionWheelActiveIconId));
			add("NoUseIcon", go, typeof(SpriteRenderer), typeof(InteractionWheelDeactivatedIconId));
			wedge("InteractWedge", wheel.WheelTransform, Vector2.up);
			wedge("TalkWedge", wheel.WheelTransform, Vector2.right);
			wedge("LookWedge", wheel.WheelTransform, Vector2.down);
			wedge("UseWedge", wheel.WheelTransform, Vector2.left);
		}

		static void wedge(string name, Transform wheel, Vector2 axis)
		{
			GameObject go = guiBox(add(name, wheel.gameObject), 140f);
			go.transform.localPosition = new Vector3(axis.x, axis.y, 0f) * 150f;
			go.AddComponent<IWheelOptionClickableView>().StayAxis = axis;
			go.SetActive(false);
		}

		/// <summary>
		/// A square the GUI camera's rays hit, on the UI layer, size pixels across.
		/// </summary>
		static GameObject guiBox(GameObject go, float size)
		{
			go.layer = 5;
			go.AddComponent<BoxCollider>().size = new Vector3(size, size, 10f);
			return go;
		}

		/// <summary>
		/// The wheel's controller: the button comes in over an item and goes out without one; the
		/// wheel opens from it, its option picks a wedge (1 up, 2 right, 3 down, 4 left), and the
		/// exit trigger plays that wedge's way out, or the wheel closes with none picked.
		/// </summary>
		static string[] wheelTransitions()
		{
			const string wheel = "Base Layer.iWheel-On.";
			const string idle = wheel + "iWheel-Idle.idle-select";
			var transitions = new List<string>
			{
				"Base Layer.idle-noselect -button-> Base Layer.button-in",
				"Base Layer.button-in -> Base Layer.button-idle",
				"Base Layer.button-idle -iwheel-> " + wheel + "iWheel-Idle.in",
				"Base Layer.button-idle -Rerun-> Base Layer.button-out",
				"Base Layer.button-idle -!button-> Base Layer.button-out",
				"Base Layer.button-out -> Base Layer.idle-noselect",
				wheel + "iWheel-Idle.in -> " + idle,
				wheel + "iWheel-Idle.out -> Base Layer.idle-noselect"
			};
			string[] wedges = { "GrabOrInteract.interact", "Talk.talk", "Look.look", "Use.use" };
			string[] exits = { "out-active", "talk-out", "look-out", "use-out" };
			for (int i = 0; i < wedges.Length; i++)
			{
				transitions.Add(idle + " -option=" + (i + 1) + "-> " + wheel + wedges[i]);
				transitions.Add(wheel + wedges[i] + " -ElementExit-> " + wheel + "iWheel-Idle." + exits[i]);
				transitions.Add(wheel + wedges[i] + " -option=0-> " + idle);
				for (int j = 0; j < wedges.Length; j++)
				{
					if (j != i)
					{
						transitions.Add(wheel + wedges[i] + " -option=" + (j + 1) + "-> " + wheel + wedges[j]);
					}
				}
				transitions.Add(wheel + "iWheel-Idle." + exits[i] + " -> Base Layer.idle-noselect");
			}
			transitions.Add(idle + " -!iwheel-> " + wheel + "iWheel-Idle.out");
			return transitions.ToArray();
		}
	}
}
