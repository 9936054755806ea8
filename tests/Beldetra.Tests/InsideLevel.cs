using System;
using Assets.Beldetra.IoC.Context;
using Assets.Beldetra.IoC.GDC;
using Beldetra.Demo;
using Beldetra.Loader;
using Beldetra.Story._View;
using Beldetra.Player.Move;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Beldetra.Tests
{
	/// <summary>
	/// The ship's inside level (GDCBootstrap/GDCContext) as the player reaches it: from the title, a
	/// slot saved in the level is loaded. A save made in normal play starts the game at once; a
	/// new file's session starts in the intro. Objects the test adds to the scene go under the
	/// bootstrap once the scene is built and before its first frame.
	/// </summary>
	public static class InsideLevel
	{
		public static ContextView View
		{
			get { return UnityEngine.Object.FindObjectOfType<GDCBootstrap>(); }
		}

		public static T Get<T>()
		{
			return Game.Get<T>(View);
		}

		public static PlayerMoveMono Player
		{
			get { return UnityEngine.Object.FindObjectOfType<PlayerMoveMono>(); }
		}

		public static FileSave Save(PlayerLevelState state)
		{
			FileSave file = Saves.File(Levels.InsideImperialise, new DateTime(2016, 5, 1), "Inside");
			file.GetLevel(Levels.InsideImperialise).Player.PlayerLevelState = (int)state;
			return file;
		}

		/// <summary>
		/// Loads the level from slot 1 holding the file, as the title's load menu does.
		/// </summary>
		public static GameObject Play(FileSave file, Action<GameObject> scene = null)
		{
			Game.Reset();
			Saves.Put("Beldetra Save Slot 1", file);
			Game.Boot();
			ContextView title = UnityEngine.Object.FindObjectOfType<TitleScreenBootstrap>();
			SceneManager.sceneLoaded += (loaded, mode) => built(loaded, scene);
			Game.Get<GameSessionController>(title).SetSessionToSlotAndLoadSavedLevel(0);
			Assert.True(Game.RunUntilLoaded("InsideImperialise", 600));
			return started();
		}

		public static GameObject Play(Action<GameObject> scene = null)
		{
			return Play(Save(PlayerLevelState.Normal), scene);
		}

		/// <summary>
		/// The level started straight from the engine, as for a new game: the session's new file.
		/// </summary>
		public static GameObject Start(Action<GameObject> scene = null)
		{
			Game.Reset();
			SceneManager.sceneLoaded += (loaded, mode) => built(loaded, scene);
			Game.Load("InsideImperialise");
			return started();
		}

		static void built(Scene loaded, Action<GameObject> scene)
		{
			if (loaded.name != "InsideImperialise")
			{
				return;
			}
			// The intro's cutscene, under the intro object that the level shows for a new game;
			// a save asks it whether the camera is the intro's.
			GameObject intro = View.GetComponentInChildren<InitIntroSequence>(true).GameIntroObj;
			var cutscene = Add<StartIntroDialogue>(intro, "IntroCutscene", typeof(Animator));
			cutscene.planetsCamera = Add<UnityEngine.Camera>(intro, "PlanetsCamera");
			cutscene.introObject = intro;
			cutscene.IntroMusic = new AudioClip[0];
			cutscene.CockpitCinemaStuff = new GameObject[0];
			// The intro's clip, a minute long, which its animator starts on the intro trigger.
			Animator camera = cutscene.GetComponent<Animator>();
			camera.runtimeAnimatorController = EngineHost.AnimatorController("IntroCamera", "Base Layer.idle", "Base Layer.idle -intro-> Base Layer.intro");
			camera.speed = 1f / 60f;
			if (scene != null)
			{
				scene(View.gameObject);
			}
		}

		static GameObject started()
		{
			Game.Run(5);
			// The scene's player has its walk target, which its destination handler moves, and the
			// hands it carries items in.
			PlayerMoveMono player = Player;
			player.ThePlayerDestinationHandler.WorldUnityDestination = player.WorldDestination = new GameObject("WorldDestination").transform;
			player.RightUnityHand = player.RightHand = Child(player.gameObject, "RightHand").transform;
			player.LeftUnityHand = player.LeftHand = Child(player.gameObject, "LeftHand").transform;
			return View.gameObject;
		}

		public static T Add<T>(GameObject parent, string name, params Type[] components) where T : Component
		{
			return Child(parent, name, components).AddComponent<T>();
		}

		/// <summary>
		/// A component whose serialized fields are wired before it wakes, as a scene loads it.
		/// </summary>
		public static T Add<T>(GameObject parent, string name, Action<T> wire, params Type[] components) where T : Component
		{
			GameObject go = Child(parent, name, components);
			go.SetActive(false);
			T component = go.AddComponent<T>();
			wire(component);
			go.SetActive(true);
			return component;
		}

		public static GameObject Child(GameObject parent, string name, params Type[] components)
		{
			var go = new GameObject(name, components);
			go.transform.SetParent(parent.transform, false);
			return go;
		}
	}
}
