// The host-facing side of the engine stand-in: the start (player/) and the tests register the scenes,
// load the first one and run the frames. The game itself never calls it.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static partial class EngineHost
	{
		public static float FrameStep = 1f / 60f;

		public static IList<Exception> Exceptions { get { return PlayerLoop.exceptions; } }

		public static void RegisterScene(string name, Action build)
		{
			SceneManager.register(name, build);
		}

		/// <summary>
		/// What builds the scene registered under that name.
		/// </summary>
		public static Action RegisteredScene(string name)
		{
			return SceneManager.builderOf(name);
		}

		public static Scene LoadScene(string name)
		{
			Scene scene = SceneManager.Load(name, LoadSceneMode.Single);
			PlayerLoop.DestroyDue();
			return scene;
		}

		public static void Step()
		{
			PlayerLoop.Frame(FrameStep);
		}

		public static int Run(int frames)
		{
			int ran = 0;
			while (ran < frames && !Application.isQuitting)
			{
				Step();
				ran++;
			}
			return ran;
		}

		public static bool RunUntil(Func<bool> condition, int maxFrames)
		{
			for (int i = 0; i < maxFrames && !Application.isQuitting; i++)
			{
				if (condition())
				{
					return true;
				}
				Step();
			}
			return condition();
		}

		/// <summary>
		/// The placeholder of an animator controller asset: the state it starts in, and transitions
		/// written "From -trigger-> To" (or "-bool->", or "-!bool->" for one taken while the bool is
		/// false, or "-integer=value->"), or "From -> To" for one taken at the end of the state.
		/// </summary>
		public static RuntimeAnimatorController AnimatorController(string name, string defaultState, params string[] transitions)
		{
			var controller = new RuntimeAnimatorController { name = name, defaultState = defaultState };
			foreach (string transition in transitions)
			{
				string[] ends = transition.Split(new[] { "->" }, StringSplitOptions.None);
				string[] from = ends[0].Split(new[] { " -" }, StringSplitOptions.None);
				controller.transitions.Add(new RuntimeAnimatorController.Transition { from = from[0].Trim(), trigger = from.Length > 1 ? from[1].Trim() : null, to = ends[1].Trim() });
			}
			return controller;
		}

		/// <summary>
		/// The root motion of a state of a placeholder controller, as its clips would give it: each
		/// second the root goes forward by the float parameter speed times metres, and turns about
		/// its up axis by the float parameter turn times the share given, in degrees. A speed left
		/// null goes forward by the metres alone, as a clip that always moves; a turn left null
		/// gives no turn.
		/// </summary>
		public static void RootMotion(RuntimeAnimatorController controller, string state, string speed, float metres, string turn, float share)
		{
			controller.rootMotions.Add(new RuntimeAnimatorController.RootMotion { state = state, speed = speed, metres = metres, turn = turn, share = share });
		}

		/// <summary>
		/// A box of the walkable ground that the scene being built bakes into its navmesh (a flat
		/// floor is a box of no height): a nav agent's destination off the scene's boxes is taken
		/// at the nearest point of them.
		/// </summary>
		public static void BakeNavMesh(Vector3 center, Vector3 size)
		{
			AI.NavMesh.ground.Add(new Bounds(center, size));
		}

		/// <summary>
		/// An object under the animator, by its path, that a state of a placeholder controller
		/// switches on or off as it is entered, as its clip's curve on the object's active flag does.
		/// </summary>
		public static void Activates(RuntimeAnimatorController controller, string state, string path, bool active)
		{
			controller.activations.Add(new RuntimeAnimatorController.Activation { state = state, path = path, active = active });
		}

		/// <summary>
		/// The name of the state the animator's base layer is in, as played or reached by a
		/// transition; null for none.
		/// </summary>
		public static string AnimatorState(Animator animator)
		{
			return animator.stateName(0);
		}

		public static void Reset()
		{
			PlayerLoop.Reset();
			SceneManager.reset();
			Time.reset();
			Application.isQuitting = false;
			Input.reset();
			GUI.reset();
			Screen.reset();
			PlayerPrefs.unload();
			EventSystems.EventSystem.reset();
			UI.Selectable.reset();
			Camera.SetupCurrent(null);
			Cursor.visible = true;
			Cursor.lockState = CursorLockMode.None;
			RenderTexture.active = null;
			AudioListener.volume = 1f;
			Social.reset();
			Physics.reset();
		}
	}
}
