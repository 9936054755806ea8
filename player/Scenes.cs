// The scenes of the game, by the names the Levels enum gives them, and the root objects each holds: the
// persistent scene loader with its loading screen, the scene's bootstrap, and under the bootstrap the
// objects that run its flow and the UI the player uses. No art: an animator that the code waits on gets
// the blank placeholder of its controller; a UI item the pointer finds has a plain rectangle on the
// screen.
using System;
using Assets.Beldetra.IoC.GDC;
using Beldetra.UI;
using Calratec;
using Calratec.BELDETRA;
using Calratec.InputManager._View;
using Calratec.InputManager.GUI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
	public static partial class Scenes
	{
		static GameObject add(string name, GameObject parent, params Type[] components)
		{
			var go = new GameObject(name, components);
			if (parent != null)
			{
				go.transform.SetParent(parent.transform, false);
			}
			return go;
		}

		static CanvasGroupFader fader(string name, GameObject parent, params Type[] components)
		{
			GameObject go = add(name, parent, components);
			go.AddComponent<CanvasGroup>();
			return go.AddComponent<CanvasGroupFader>();
		}

		static Animator animator(GameObject go, string controller, string defaultState, params string[] transitions)
		{
			var theAnimator = go.AddComponent<Animator>();
			theAnimator.runtimeAnimatorController = EngineHost.AnimatorController(controller, defaultState, transitions);
			return theAnimator;
		}

		static bool loaderBuilt;

		/// <summary>
		/// Every scene holds the scene loader. The first one, with the loading screen under it, stays
		/// for the whole game; a later copy only hides the loading screen and removes itself.
		/// </summary>
		static void sceneLoader()
		{
			GameObject loader = add("SceneLoader", null, typeof(SceneLoaderBootstrap));
			if (loaderBuilt)
			{
				return;
			}
			loaderBuilt = true;
			GameObject screen = add("LoadingScreen", loader, typeof(RectTransform), typeof(Image));
			var loadingScreen = screen.AddComponent<LoadingScreen>();
			loadingScreen._bgImage = screen.GetComponent<Image>();
			loadingScreen._blackScreen = fader("BlackScreen", screen, typeof(Image));
			loadingScreen._loadingText = fader("LoadingText", screen, typeof(Text));
			CanvasGroupFader iconFader = fader("LoadingIcon", screen);
			animator(iconFader.gameObject, "LoadingIcon", "LoadingHourglass", "LoadingHourglass -loaded-> LoadingHourglassDone");
			loadingScreen._loadingIcon = iconFader.gameObject.AddComponent<LoadingIcon>();
			loadingScreen._loadingIcon.CanvasGroup = iconFader;
			CanvasGroupFader buttonFader = fader("ContinueButton", screen, typeof(RectTransform));
			loadingScreen._continueButton = buttonFader.gameObject.AddComponent<SkipAndCancelButtons>();
			loadingScreen._continueButton.CanvasGroup = buttonFader;
			loadingScreen._continueButton.ButtonImage = buttonFader.GetComponent<RectTransform>();
		}

		/// <summary>
		/// The input of a scene: the object whose frames drive the input system and the event system
		/// with the game's input module, under the scene's context view.
		/// </summary>
		static void input(GameObject bootstrap)
		{
			add("InputsUpdater", bootstrap, typeof(InputsUpdaterView));
			add("EventSystem", bootstrap, typeof(EventSystem), typeof(CalratecInputModule), typeof(InputModuleDriver));
		}

		static GameObject level<T>(string name) where T : Component
		{
			sceneLoader();
			GameObject bootstrap = add(name, null, typeof(T), typeof(FinderRootId));
			input(bootstrap);
			return bootstrap;
		}

		/// <summary>
		/// A level: its bootstrap comes after the objects under it, so that they have started when
		/// the bootstrap's Start loads the saved level into them; its UI comes after the bootstrap.
		/// </summary>
		static void level<T>(string name, Action<GameObject> objects, Action<GameObject> ui = null) where T : Component
		{
			sceneLoader();
			GameObject bootstrap = add(name, null, typeof(FinderRootId));
			objects(bootstrap);
			levelAudio(bootstrap);
			bootstrap.AddComponent<T>();
			input(bootstrap);
			levelUI(bootstrap);
			if (ui != null)
			{
				ui(bootstrap);
			}
		}

		public static void Register()
		{
			loaderBuilt = false;
			clips.Clear();
			EngineHost.RegisterScene("Initialise", initialise);
			EngineHost.RegisterScene("LoadingScene", () => { });
			EngineHost.RegisterScene("Intro", intro);
			EngineHost.RegisterScene("TitleScreen", titleScreen);
			EngineHost.RegisterScene("InsideImperialise", insideImperialise);
			EngineHost.RegisterScene("CockpitSim", cockpitSim);
			EngineHost.RegisterScene("OutsideImperialise", outsideImperialise);
			EngineHost.RegisterScene("Rover-Mini-Game", roverMiniGame);
			EngineHost.RegisterScene("Ending", ending);
		}

		static void initialise()
		{
			GameObject bootstrap = level<InitialiseBootstrap>("Initialise");
			GameObject logos = add("Logos", bootstrap, typeof(CanvasGroup), typeof(CanvasGroupFader));
			animator(logos, "Logos", "Logos");
			var obb = logos.AddComponent<InitAndroidOBB>();
			obb.Logos = logos.AddComponent<InitialiseTitleScreen>();
			obb.Logos.IntroMusic.Add(clip("Theme", 180f));
		}

		static void intro()
		{
			GameObject bootstrap = level<IntroBootstrap>("Intro");
			GameObject camera = add("IntroCamera", bootstrap);
			animator(camera, "IntroCamera", "CameraMovement");
			camera.AddComponent<IntroSkip>();
			camera.AddComponent<IntroMusic>().MusicClips.Add(clip("Theme", 180f));
			skipAndCancelMenu(bootstrap);
		}
	}
}
