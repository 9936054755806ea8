// The ship's own gags and plain items. In the kitchen: the toaster, whose toast pops out under its own
// subtitles before it switches itself off, and the microwave. In the corridor: the water cooler and
// the inconspicuous door with the vacuum cleaner behind it. In the lab: the tube with its own camera
// and the gravity simulator's switch. In the quarters: the cat's box and the toilet. In the cockpit:
// the self-destruct switch. In the bedroom: English's own mug, with its full twin held out of the
// ship, the view of the ship, the globe and the poster. And the player's animator states that the
// gags wait on.
using System.Reflection;
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Scripts.Dialogue;
using Assets.Scripts.Items;
using Beldetra.Camera;
using Beldetra.Common;
using Beldetra.Dialogue;
using Beldetra.InsideImperialise;
using Beldetra.ItemCollector;
using Beldetra.Story;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using Calratec.InputManager.GUI;
using NodeCanvas.DependencyGraph;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
	public static partial class Scenes
	{
		/// <summary>
		/// The player's states on the ship's gags: turning the globe, the toaster's attack, the
		/// vacuum's attack and the door opened on it with none, and the tea spilt standing, on the
		/// sofa and in the pilot's seat, each back to where it started.
		/// </summary>
		static readonly string[] shipItemStates =
		{
			"Base Layer.Movement.Idle -Atlas-> Base Layer.Interaction Gags.Atlas",
			"Base Layer.Interaction Gags.Atlas -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -Toaster-> Base Layer.Interaction Gags.Toaster",
			"Base Layer.Interaction Gags.Toaster -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -Vacuum-> Base Layer.Interaction Gags.Vacuum",
			"Base Layer.Interaction Gags.Vacuum -> Base Layer.Movement.Idle",
			"Base Layer.Movement.Idle -NoVacuum-> Base Layer.Interaction Gags.NoVacuum",
			"Base Layer.Interaction Gags.NoVacuum -> Base Layer.Movement.Idle",
			"Base Layer.Interaction Gags.SpillMug -> Base Layer.Movement.Idle",
			"Base Layer.Sofa Sit.SofaSpillMug -> Base Layer.Sofa Sit.SofaSit",
			"Base Layer.Cockpit Sit.CockpitSpillTea -> Base Layer.Cockpit Sit.SittingIdle"
		};

		/// <summary>
		/// The ship's gags and plain items in their rooms, English's mugs, and the story step of
		/// English's cup handed to Aled.
		/// </summary>
		static void shipItems(GameObject bootstrap)
		{
			toaster(bootstrap);
			plainItem<MicrowaveItemId>("Microwave", bootstrap, "MICROWAVE", new Vector3(5f, 0f, 0f), new Vector3(4f, 0f, 0f), "A microwave. It goes ping.", "Nothing in it but crumbs.");
			plainItem<WatercoolerItemId>("WaterCooler", bootstrap, "WATER COOLER", new Vector3(1.2f, 0f, 2.8f), new Vector3(0.4f, 0f, 2.8f), "The water cooler. Two of us to gossip round it.", "Glug, glug.");
			vacuum(bootstrap);
			tubeman(bootstrap, bootstrap.GetComponentInChildren<LabId>().GetComponent<ZoneView>());
			plainItem<GravSwitchItemId>("GravitySwitch", bootstrap, "GRAVITY SIMULATOR", new Vector3(-4.4f, 0f, -1f), new Vector3(-3.8f, 0f, -0.4f), "The gravity simulator's switch.", "Best leave the gravity on.");
			catbox(bootstrap);
			plainItem<ToiletItemId>("Toilet", bootstrap, "TOILET", new Vector3(8.6f, 0f, 5.4f), new Vector3(9.6f, 0f, 5.4f), "The toilet. Rated for zero g.", "I don't need to go.");
			plainItem<SelfDestructSwitchItemId>("SelfDestructSwitch", bootstrap, "SELF DESTRUCT SWITCH", new Vector3(-2.8f, 0f, 9.6f), new Vector3(-2f, 0f, 9.6f), "The self-destruct switch.", "Not today.");
			englishMug(bootstrap);
			englishMugFull(bootstrap);
			plainItem<ExamineShipItemId>("ShipView", bootstrap, "WATER COOLER", new Vector3(-4f, 0f, 7.6f), new Vector3(-3.2f, 0f, 7.6f), "The whole ship, from here.", "I can't take it all in.");
			GameObject globe = plainItem<GlobeItemId>("Globe", bootstrap, "GLOBE", new Vector3(-7f, 0f, 6f), new Vector3(-6.4f, 0f, 5.4f), "A globe of home.", null);
			animator(globe, "Globe", "Base Layer.idle", "Base Layer.idle -Atlas-> Base Layer.turn", "Base Layer.turn -> Base Layer.idle");
			plainItem<PosterItemId>("Poster", bootstrap, "POSTER", new Vector3(-5.2f, 0f, 4f), new Vector3(-4.4f, 0f, 4f), "Our mission's poster.", "It's stuck on well.");

			DependencyGraph story = bootstrap.GetComponentInChildren<DependencyGraphOwner>().behaviour;
			storyChain(story, null, StoryStates.EnglishCup);
		}

		/// <summary>
		/// An item with the lines said when it is looked at and interacted with.
		/// </summary>
		static GameObject plainItem<T>(string name, GameObject parent, string text, Vector3 position, Vector3 destination, string look, string interact) where T : ItemId
		{
			GameObject go = activity<T>(name, parent, text, position, destination, typeof(HighlightingSystem.Highlighter));
			GameObject dialogue = go.GetComponentInChildren<ItemDialogue>().gameObject;
			say<ExamineDialogueTree>("Examine", dialogue, line(Characters.CE, look));
			if (interact != null)
			{
				say<InteractDialogueTree>("Interact", dialogue, line(Characters.CE, interact));
			}
			return go;
		}

		/// <summary>
		/// The toaster in the kitchen: its animator, which pops the toast and runs; its sound; the
		/// two slices of toast that land on the counter; the subtitles it shows as it pops, on the
		/// screen; and the line when it is done.
		/// </summary>
		static void toaster(GameObject parent)
		{
			GameObject toaster = plainItem<ToasterItemId>("Toaster", parent, "TOASTER", new Vector3(5.2f, 0f, 1.8f), new Vector3(5.2f, 0f, 2.8f), "A toaster. It looks shifty.", null);
			say<InteractDialogueTree>("Interact", toaster.GetComponentInChildren<ItemDialogue>().gameObject, line(Characters.CE, "Toast, I think.", 0.5f));
			animator(toaster, "Pop", "Base Layer.ToasterIdle", "Base Layer.ToasterIdle -Toaster-> Base Layer.Toaster", "Base Layer.Toaster -> Base Layer.Run");
			say<InteractEndDialogueTree>("End", toaster, line(Characters.CE, "That toaster has a mind of its own."));
			sfx("ToasterPop", toaster, 1f).gameObject.AddComponent<ToasterSFXId>();
			for (int i = 0; i < 2; i++)
			{
				var slice = add("ToastSlice" + i, toaster, typeof(MeshRenderer)).AddComponent<ToastSliceId>();
				slice.FinalPosition = add("Landed", toaster).transform;
				slice.FinalPosition.localPosition = new Vector3(0.3f * i - 0.15f, 0.9f, -0.4f);
			}

			CanvasGroupFader canvas = hidden("ToasterSubtitles", parent);
			canvas.transform.position = new Vector3(960f, 800f, 0f);
			var subtitles = canvas.gameObject.AddComponent<ToasterSubtitles>();
			subtitles.Canvas = canvas;
			subtitles.Subtitle = canvas.gameObject.AddComponent<Image>();
			subtitles.Sub1 = Sprite.Create(null, new Rect(0f, 0f, 512f, 128f), Vector2.zero);
			subtitles.Sub1.name = "ToasterSubtitle1";
			subtitles.Sub2 = Sprite.Create(null, new Rect(0f, 0f, 512f, 128f), Vector2.zero);
			subtitles.Sub2.name = "ToasterSubtitle2";
			toaster.GetComponent<ToasterItemId>().SubtitleCanvas = subtitles;
		}

		/// <summary>
		/// The inconspicuous door in the corridor, with the vacuum cleaner behind it that attacks
		/// the player who opens it, or, the next time, doesn't.
		/// </summary>
		static void vacuum(GameObject parent)
		{
			GameObject door = plainItem<VacuumItemId>("Vacuum", parent, "INCONSPICUOUS DOOR", new Vector3(3f, 0f, 2.6f), new Vector3(3f, 0f, 1.8f), "An inconspicuous door.", "I'll never get used to that.");
			animator(door, "Vacuum", "Base Layer.idle", "Base Layer.idle -Vacuum-> Base Layer.attack", "Base Layer.attack -> Base Layer.idle", "Base Layer.idle -NoVacuum-> Base Layer.NoAttack", "Base Layer.NoAttack -> Base Layer.idle");
		}

		/// <summary>
		/// The tube in the lab, and the camera the player looks through it with, which the lab
		/// counts as its own, until the left arrow; the line said on coming out of it.
		/// </summary>
		static void tubeman(GameObject parent, ZoneView lab)
		{
			GameObject tube = plainItem<TubemanItemId>("Tubeman", parent, "TUBE", new Vector3(-4.6f, 0f, -2.8f), new Vector3(-3.8f, 0f, -2.8f), "A tube to look through.", "Let's have a look.");
			tube.GetComponent<TubemanItemId>().ExitTubeDialogue = say<DTOwner>("ExitTube", tube, line(Characters.CE, "Seen enough."));
			UnityEngine.Camera camera = levelCamera<TubemanCameraView>("TubemanCamera", tube, tube.transform.position + new Vector3(0f, 1.5f, 0f), 0f);
			camera.tag = "MainCamera";
			camera.enabled = false;
			camera.GetComponent<TubemanCameraView>().animCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
			lab.cinemaZone.extraCameras.Add(camera);
		}

		/// <summary>
		/// The cat's box in the quarters: shown only while the player is in the quarters or the
		/// kitchen, the cat in it alive or dead afresh each time it shows, with a sound and a line
		/// for each.
		/// </summary>
		static void catbox(GameObject parent)
		{
			GameObject box = plainItem<CatboxId>("Catbox", parent, "BOX", new Vector3(3.6f, 0f, 8f), new Vector3(4.2f, 0f, 8.6f), "A box with a cat in it. Or not.", null);
			box.AddComponent<InsideImperialiseItemOcclusion>().VisibleRooms = Rooms.Quarters | Rooms.Kitchen;
			var id = box.GetComponent<CatboxId>();
			id.Dead = add("DeadCat", box, typeof(MeshRenderer));
			id.AliveDialogue = say<DTOwner>("Alive", box, line(Characters.CE, "Alive, and not best pleased."));
			id.DeadDialogue = say<DTOwner>("Dead", box, line(Characters.CE, "Oh. Not moving."));
			id.AliveSFX = sfx("CatAlive", box, 1f);
			id.DeadSFX = sfx("CatDead", box, 1f);
		}

		/// <summary>
		/// English's own mug in the bedroom, a grab item like Aled's, its render on the
		/// pivot it is held and turned by: its tea, pivots and icon; the lines when it is tipped
		/// standing, on the sofa or in the pilot's seat, each with the player's spill; Aled's line
		/// on the empty mug, and his answer to the full one, which marks English's cup in the story.
		/// </summary>
		static void englishMug(GameObject parent)
		{
			GameObject mug = grabItem<EnglishMugItemId, MugIconId>("EnglishMug", parent);
			placeItem(mug, new Vector3(-4.6f, 0f, 5.8f), new Vector3(-3.8f, 0f, 5.8f));
			var id = mug.GetComponent<EnglishMugItemId>();
			id.DisplayText = Text("ENGLISH'S MUG");
			mug.GetComponentInChildren<ItemRenderId>().transform.SetParent(mug.GetComponentInChildren<ItemActivePivotId>().transform, false);
			say<ExamineDialogueTree>("Examine", mug.GetComponentInChildren<ItemDialogue>().gameObject, line(Characters.CE, "My own mug."));
			id.TeaRenderer = add("Tea", mug, typeof(MeshRenderer)).GetComponent<MeshRenderer>();
			id.TipDialogue = gag<DTOwner>("TipDialogue", mug, "Base Layer.Interaction Gags.SpillMug", line(Characters.CE, "Oops. My tea."));
			id.TipDialogueSofa = gag<DTOwner>("TipDialogueSofa", mug, "Base Layer.Sofa Sit.SofaSpillMug", line(Characters.CE, "Oops. Tea on the sofa."));
			id.TipDialogueCockpit = gag<DTOwner>("TipDialogueCockpit", mug, "Base Layer.Cockpit Sit.CockpitSpillTea", line(Characters.CE, "Oops. Tea on the controls."));
			id.TipPE = add("TipEffect", mug, typeof(ParticleSystem)).GetComponent<ParticleSystem>();
			add("PickupPivot", mug, typeof(MugEnglishPickupPivotId));
			add("PickupFullPivot", mug, typeof(MugEnglishPickupFullPivotId));
			add("TopPivot", mug, typeof(MugEnglishTopPivotId));
			add("AledTakePivot", mug, typeof(MugAledTakePivotId));
			say<UseEmptyCupAled>("UseEmptyCupAled", mug, line(Characters.AJ, "That's your mug, English. And it's empty."));
			var handed = tree<EnglishMugFullOnAled>("EnglishMugFullOnAled", mug);
			DialogueTree graph = handed.behaviour;
			var progress = node<ProgressStory>(graph, statement(graph, null, line(Characters.AJ, "Pfft! That's your tea, English. Where's mine?")));
			typeof(ProgressStory).GetField("storyState", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(progress, StoryStates.EnglishCup);
			statement(graph, progress, line(Characters.CE, "I'll find yours, then."));
		}

		/// <summary>
		/// English's full mug, an item of its own beside his mug, kept out of the ship where removed
		/// items are held.
		/// </summary>
		static void englishMugFull(GameObject parent)
		{
			GameObject mug = grabItem<EnglishMugFullItemId, MugIconId>("EnglishMugFull", parent.GetComponentInChildren<ItemHoldingId>().gameObject);
			mug.GetComponent<EnglishMugFullItemId>().DisplayText = Text("ENGLISH'S TEA");
			add("EnglishPickUp", mug);
		}
	}
}
