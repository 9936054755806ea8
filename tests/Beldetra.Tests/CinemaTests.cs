using Assets.Beldetra.IoC.Cinema;
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.Cinema.Model;
using Beldetra.Demo;
using Beldetra.Refactored;
using Beldetra.Story._View;
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.UI;
using Calratec.InputManager.GUI;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._View;
using UnityEngine;
using UnityEngine.Audio;
using Xunit;
using static Beldetra.Tests.Dialogues;

namespace Beldetra.Tests
{
	using Camera = UnityEngine.Camera;

	/// <summary>
	/// Camera zones, cutscenes and skipping them (job 21).
	/// </summary>
	public class CinemaTests
	{
		/// <summary>
		/// A room of the ship: its zone with its camera, its lights, and one region the player
		/// walks into; the player's collider meets it with the camera zones' tag.
		/// </summary>
		class Room
		{
			public Camera Camera;
			public Collider Region;
			public GameObject Lights;

			public Room(GameObject scene, string name, Vector3 position)
			{
				GameObject room = InsideLevel.Child(scene, name);
				room.transform.position = position;
				var zone = room.AddComponent<ZoneView>();
				Camera = InsideLevel.Add<Camera>(room, "Camera");
				Lights = InsideLevel.Child(room, "Lights");
				Region = InsideLevel.Add<BoxCollider>(room, "Region");
				Region.tag = "CineCol";
				zone.cinemaZone.camera = Camera;
				zone.cinemaZone.extraCameras = new System.Collections.Generic.List<Camera>();
				zone.cinemaZone.complexLights.realTimeLighting = Lights.transform;
				zone.cinemaZone.cinemaRegions.Add(new CinemaRegion { collider = Region, cameraPosition = InsideLevel.Child(room, "CameraPosition").transform, mouseNavigation = new System.Collections.Generic.List<Navigation>() });
			}
		}

		static void click(GroundAndWallClickableView ground)
		{
			var args = new PointerEventArgs(Vector3.zero) { ClickNumber = 1 };
			ground.MouseDown(args);
			ground.MouseUp(args);
		}

		static CinemaView cinema(GameObject scene)
		{
			var view = InsideLevel.Add<CinemaView>(scene, "Cinema");
			view.audioListener = InsideLevel.Add<AudioListener>(scene, "AudioListener");
			view.Paused = view.Normal = view.NoPower = view.Outside = view.Intro = new AudioMixerSnapshot();
			view.master = new AudioMixer();
			return view;
		}

		[Fact]
		public void WalkingIntoARoomCutsToItsCameraLightsItAndMovesTheListener()
		{
			Room cockpit = null, kitchen = null;
			CinemaView view = null;
			InsideLevel.Play(scene =>
			{
				view = cinema(scene);
				cockpit = new Room(scene, "Cockpit", Vector3.zero);
				kitchen = new Room(scene, "Kitchen", new Vector3(20f, 0f, 0f));
				InsideLevel.Player.gameObject.AddComponent<CinemaCharacterView>();
			});
			var model = InsideLevel.Get<ICinemaModel>();
			Assert.Same(cockpit.Camera, model.ActiveCamera);
			Assert.True(cockpit.Lights.activeSelf);
			Assert.False(kitchen.Lights.activeSelf);

			// The player's trigger meets the region's, which the stand-in's physics doesn't see.
			InsideLevel.Player.gameObject.SendMessage("OnTriggerEnter", kitchen.Region);
			Game.Run(1);

			Assert.Same(kitchen.Camera, model.ActiveCamera);
			Assert.True(kitchen.Lights.activeSelf);
			Assert.False(cockpit.Lights.activeSelf);
			Assert.Same(kitchen.Camera.transform, view.audioListener.transform.parent);

			InsideLevel.Player.gameObject.SendMessage("OnTriggerExit", kitchen.Region);
			Game.Run(1);
			Assert.Same(kitchen.Camera, model.ActiveCamera);
			Game.AssertNoExceptions();
		}

		static SkipAndCancelButtons button(GameObject menu, string name)
		{
			return InsideLevel.Add<SkipAndCancelButtons>(menu, name, button =>
			{
				button.CanvasGroup = button.gameObject.AddComponent<CanvasGroupFader>();
				button.ButtonImage = button.GetComponent<RectTransform>();
			}, typeof(RectTransform), typeof(CanvasGroup));
		}

		[Fact]
		public void ACutsceneTakesTheCameraAndASecondClickSkipsItsLineBackToTheRoomCamera()
		{
			Room cockpit = null;
			Camera cliff = null;
			DialogueScreen screen = null;
			DTOwner owner = null;
			SkipAndCancelMenuView menu = null;
			GroundAndWallClickableView ground = null;
			InsideLevel.Play(scene =>
			{
				cinema(scene);
				cockpit = new Room(scene, "Cockpit", Vector3.zero);
				cliff = InsideLevel.Add<Camera>(scene, "CliffCamera");
				cliff.gameObject.AddComponent<CutsceneCameraView>().Camera = CutsceneCameras.CliffCamera;
				screen = new DialogueScreen(scene);
				ground = InsideLevel.Add<GroundAndWallClickableView>(scene, "Ground", typeof(BoxCollider));
				GameObject skip = InsideLevel.Child(scene, "SkipAndCancelMenu");
				menu = skip.AddComponent<SkipAndCancelMenuView>();
				menu.SkipMenu = button(skip, "Skip");
				menu.CancelMenu = button(skip, "Cancel");
				menu.CantSkip = button(skip, "CantSkip");

				owner = Owner(scene);
				DialogueTree tree = owner.behaviour;
				var toCliff = Node<SwitchCameraNode>(tree, null);
				toCliff.Camera = CutsceneCameras.CliffCamera;
				Node<SwitchCameraNode>(tree, Say(tree, toCliff, Line("Look at that cliff.", 10f))).Camera = CutsceneCameras.Cinema;
			});
			owner.Play();
			Game.Run(2);
			Assert.True(cliff.enabled);
			Assert.False(menu.SkipMenuVisible);

			click(ground);
			Assert.True(menu.SkipMenuVisible);
			Assert.Equal("Look at that cliff.", screen.Text._mainTextBox.text);

			click(ground);
			Game.Run(2);
			Assert.False(owner.isRunning);
			Assert.False(cliff.enabled);
			Assert.Same(cockpit.Camera, InsideLevel.Get<ICinemaModel>().ActiveCamera);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void ANewGamePlaysTheIntroCutsceneThenSeatsThePlayerAndStartsTheGame()
		{
			Room cockpit = null;
			GameObject intro = null;
			InsideLevel.Start(scene =>
			{
				cinema(scene);
				cockpit = new Room(scene, "Cockpit", Vector3.zero);
				var sequence = scene.GetComponentInChildren<InitIntroSequence>(true);
				sequence.Player = InsideLevel.Player.gameObject;
				sequence.PlayerAnimator = InsideLevel.Player.TheAnimator;
				sequence.IntroAnimation = "CockpitSit";
				sequence.Location = InsideLevel.Child(scene, "PilotSeat").transform;
				intro = sequence.GameIntroObj;
				intro.GetComponentInChildren<StartIntroDialogue>(true).englishAudio = new DialogueScreen(scene).Face;
			});
			bool started = false;
			InsideLevel.Get<GameSignals>().StartGame.AddListener(() => started = true);
			Assert.True(intro.activeSelf);
			Assert.True(InsideLevel.Player.InIntro);

			Assert.True(Game.RunUntil(() => started, 4000));
			Assert.True(Game.RunUntil(() => !intro.activeSelf, 600));
			Assert.False(InsideLevel.Player.InIntro);
			Assert.Equal(PlayerState.Cockpit, InsideLevel.Get<PlayerSignals>().GetState());
			Assert.True(InsideLevel.Player.TheAnimator.GetCurrentAnimatorStateInfo(0).IsName("CockpitSit"));
			Assert.Same(cockpit.Camera, InsideLevel.Get<ICinemaModel>().ActiveCamera);
			Game.AssertNoExceptions();
		}
	}
}
