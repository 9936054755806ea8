using Assets.Beldetra.IoC.Cinema;
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.Cinema.Model;
using Beldetra.Demo;
using Beldetra.Refactored;
using Calratec;
using Calratec.DialogueTrees;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._View;
using UnityEngine;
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
				GameObject room = Level.Add(name, scene);
				room.transform.position = position;
				var zone = room.AddComponent<ZoneView>();
				Camera = Level.Add<Camera>("Camera", room);
				Lights = Level.Add("Lights", room);
				Region = Level.Add<BoxCollider>("Region", room);
				Region.tag = "CineCol";
				zone.cinemaZone.camera = Camera;
				zone.cinemaZone.extraCameras = new System.Collections.Generic.List<Camera>();
				zone.cinemaZone.complexLights.realTimeLighting = Lights.transform;
				zone.cinemaZone.cinemaRegions.Add(new CinemaRegion { collider = Region, cameraPosition = Level.Add("CameraPosition", room).transform, mouseNavigation = new System.Collections.Generic.List<Navigation>() });
			}
		}

		[Fact]
		public void WalkingIntoARoomCutsToItsCameraLightsItAndMovesTheListener()
		{
			Room cockpit = null, kitchen = null;
			InsideLevel.Play(scene =>
			{
				cockpit = new Room(scene, "Cockpit", Vector3.zero);
				kitchen = new Room(scene, "Kitchen", new Vector3(20f, 0f, 0f));
				Level.Player.gameObject.AddComponent<CinemaCharacterView>();
			});
			var model = Level.Get<ICinemaModel>();
			CinemaView view = Object.FindObjectOfType<CinemaView>();
			Assert.Same(cockpit.Camera, model.ActiveCamera);
			Assert.True(cockpit.Lights.activeSelf);
			Assert.False(kitchen.Lights.activeSelf);

			// The player's trigger meets the region's, which the stand-in's physics doesn't see.
			Level.Player.gameObject.SendMessage("OnTriggerEnter", kitchen.Region);
			Game.Run(1);

			Assert.Same(kitchen.Camera, model.ActiveCamera);
			Assert.True(kitchen.Lights.activeSelf);
			Assert.False(cockpit.Lights.activeSelf);
			Assert.Same(kitchen.Camera.transform, view.audioListener.transform.parent);

			Level.Player.gameObject.SendMessage("OnTriggerExit", kitchen.Region);
			Game.Run(1);
			Assert.Same(kitchen.Camera, model.ActiveCamera);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void ACutsceneTakesTheCameraAndASecondClickSkipsItsLineBackToTheRoomCamera()
		{
			Room cockpit = null;
			Camera cliff = null;
			DTOwner owner = null;
			GroundAndWallClickableView ground = null;
			InsideLevel.Play(scene =>
			{
				cockpit = new Room(scene, "Cockpit", Vector3.zero);
				cliff = Level.Add<Camera>("CliffCamera", scene);
				cliff.gameObject.AddComponent<CutsceneCameraView>().Camera = CutsceneCameras.CliffCamera;
				ground = Level.Add<GroundAndWallClickableView>("Ground", scene, typeof(BoxCollider));

				owner = Owner(scene);
				DialogueTree tree = owner.behaviour;
				var toCliff = Node<SwitchCameraNode>(tree, null);
				toCliff.Camera = CutsceneCameras.CliffCamera;
				Node<SwitchCameraNode>(tree, Say(tree, toCliff, Line("Look at that cliff.", 10f))).Camera = CutsceneCameras.Cinema;
			});
			var screen = new DialogueScreen();
			var menu = Object.FindObjectOfType<SkipAndCancelMenuView>();
			owner.Play();
			Game.Run(2);
			Assert.True(cliff.enabled);
			Assert.False(menu.SkipMenuVisible);

			Level.Click(ground, Vector3.zero);
			Assert.True(menu.SkipMenuVisible);
			Assert.Equal("Look at that cliff.", screen.Text._mainTextBox.text);

			Level.Click(ground, Vector3.zero);
			Game.Run(2);
			Assert.False(owner.isRunning);
			Assert.False(cliff.enabled);
			Assert.Same(cockpit.Camera, Level.Get<ICinemaModel>().ActiveCamera);
			Game.AssertNoExceptions();
		}

		[Fact]
		public void ANewGamePlaysTheIntroCutsceneThenSeatsThePlayerAndStartsTheGame()
		{
			Room cockpit = null;
			InsideLevel.Start(scene => cockpit = new Room(scene, "Cockpit", Vector3.zero));
			GameObject intro = Object.FindObjectOfType<InitIntroSequence>().GameIntroObj;
			bool started = false;
			Level.Get<GameSignals>().StartGame.AddListener(() => started = true);
			Assert.True(intro.activeSelf);
			Assert.True(Level.Player.InIntro);

			Assert.True(Game.RunUntil(() => started, 4000));
			Assert.True(Game.RunUntil(() => !intro.activeSelf, 600));
			Assert.False(Level.Player.InIntro);
			Assert.Equal(PlayerState.Cockpit, Level.Get<PlayerSignals>().GetState());
			Assert.True(Level.Player.TheAnimator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.Cockpit Sit.SittingIdle"));
			Assert.Same(cockpit.Camera, Level.Get<ICinemaModel>().ActiveCamera);
			Game.AssertNoExceptions();
		}
	}
}
