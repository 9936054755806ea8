// The start: a console program that does the engine's part and nothing more. It says which root
// objects each scene holds, loads the first scene and runs the frame loop until the game quits or the
// frames asked for have run. What the game logs goes to standard output.
//
//   dotnet run --project player -- [Scene] [--frames N] [--press Key@Frame ...] [--mouse X,Y@Frame ...]
//                                  [--show Name@Frame ...] [--hold Key@From-To ...]
//
// A key is pressed for one frame: a KeyCode name (Space, Return, Escape, E...) or Mouse0..Mouse2 for a
// click. The mouse pointer moves to a screen position (pixels from the bottom left of 1920x1080) and
// stays there. In a terminal the keys typed are pressed too. Nothing is drawn, so --show prints, after
// that frame (or at the end), what the screen would show of the object of that name: where it is,
// whether it is inactive, the state its animator is in, how opaque its canvas group is, its text and
// the clips its audio sources play. --hold keeps a key down from one frame through another, as a
// finger held on an on-screen stick.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Player
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string first = "Initialise";
			int frames = -1;
			var presses = new List<KeyValuePair<int, string>>();
			var moves = new List<KeyValuePair<int, Vector3>>();
			var shows = new List<KeyValuePair<int, string>>();
			var holds = new List<KeyValuePair<string, int[]>>();
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--frames" && i + 1 < args.Length)
				{
					frames = int.Parse(args[++i]);
				}
				else if (args[i] == "--press" && i + 1 < args.Length)
				{
					string[] press = args[++i].Split('@');
					presses.Add(new KeyValuePair<int, string>(press.Length > 1 ? int.Parse(press[1]) : 1, press[0]));
				}
				else if (args[i] == "--mouse" && i + 1 < args.Length)
				{
					string[] move = args[++i].Split('@');
					string[] position = move[0].Split(',');
					moves.Add(new KeyValuePair<int, Vector3>(move.Length > 1 ? int.Parse(move[1]) : 1, new Vector3(int.Parse(position[0]), int.Parse(position[1]), 0f)));
				}
				else if (args[i] == "--show" && i + 1 < args.Length)
				{
					string[] shown = args[++i].Split('@');
					shows.Add(new KeyValuePair<int, string>(shown.Length > 1 ? int.Parse(shown[1]) : -1, shown[0]));
				}
				else if (args[i] == "--hold" && i + 1 < args.Length)
				{
					string[] hold = args[++i].Split('@');
					string[] span = hold[1].Split('-');
					holds.Add(new KeyValuePair<string, int[]>(hold[0], new[] { int.Parse(span[0]), int.Parse(span[1]) }));
				}
				else
				{
					first = args[i];
				}
			}

			Scenes.Register();
			SceneManager.activeSceneChanged += (from, to) => Console.WriteLine(string.Format("player: frame {0}, scene {1}", Time.frameCount, to.name));
			EngineHost.LoadScene(first);

			var released = new List<string>();
			int ran = 0;
			while ((frames < 0 || ran < frames) && !Application.isQuitting)
			{
				foreach (string key in released)
				{
					press(key, false);
				}
				released.Clear();
				foreach (KeyValuePair<int, Vector3> move in moves)
				{
					if (move.Key == ran + 1)
					{
						EngineHost.SetMousePosition(move.Value);
					}
				}
				foreach (KeyValuePair<int, string> scripted in presses)
				{
					if (scripted.Key == ran + 1)
					{
						press(scripted.Value, true);
						released.Add(scripted.Value);
					}
				}
				foreach (KeyValuePair<string, int[]> held in holds)
				{
					if (held.Value[0] == ran + 1 || held.Value[1] == ran)
					{
						press(held.Key, held.Value[0] == ran + 1);
					}
				}
				while (!Console.IsInputRedirected && Console.KeyAvailable)
				{
					string typed = keyOf(Console.ReadKey(true).Key);
					if (typed != null)
					{
						press(typed, true);
						released.Add(typed);
					}
				}
				EngineHost.Step();
				ran++;
				foreach (KeyValuePair<int, string> shown in shows.Where(s => s.Key == ran))
				{
					show(shown.Value);
				}
			}
			foreach (KeyValuePair<int, string> shown in shows.Where(s => s.Key < 0))
			{
				show(shown.Value);
			}
			Console.WriteLine(string.Format("player: {0} frames, scene {1}, {2} exceptions", ran, SceneManager.GetActiveScene().name, EngineHost.Exceptions.Count));
			return EngineHost.Exceptions.Count == 0 ? 0 : 1;
		}

		static void show(string name)
		{
			GameObject go = Resources.FindObjectsOfTypeAll<Transform>().Select(t => t.gameObject).FirstOrDefault(g => g.name == name);
			if (go == null)
			{
				Console.WriteLine(string.Format("player: frame {0}, no {1}", Time.frameCount, name));
				return;
			}
			var seen = new List<string> { "at " + go.transform.position };
			if (!go.activeInHierarchy)
			{
				seen.Add("inactive");
			}
			Animator animator = go.GetComponent<Animator>();
			if (animator != null && EngineHost.AnimatorState(animator) != null)
			{
				seen.Add("state " + EngineHost.AnimatorState(animator));
			}
			CanvasGroup group = go.GetComponentInParent<CanvasGroup>();
			if (group != null)
			{
				seen.Add("alpha " + group.alpha);
			}
			Text text = go.GetComponentInChildren<Text>(true);
			if (text != null)
			{
				seen.Add("text \"" + text.text + "\"");
			}
			foreach (AudioSource source in go.GetComponents<AudioSource>().Where(s => s.isPlaying && s.clip != null))
			{
				seen.Add(string.Format("playing \"{0}\" at {1:0.0} s, volume {2:0.00}", source.clip.name, source.time, source.volume));
			}
			Console.WriteLine(string.Format("player: frame {0}, {1} {2}", Time.frameCount, name, string.Join(", ", seen)));
		}

		static void press(string key, bool down)
		{
			if (key.StartsWith("Mouse"))
			{
				EngineHost.SetMouseButton(int.Parse(key.Substring(5)), down);
			}
			else
			{
				EngineHost.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), key), down);
			}
		}

		static string keyOf(ConsoleKey key)
		{
			switch (key)
			{
				case ConsoleKey.Spacebar: return "Space";
				case ConsoleKey.Enter: return "Return";
				case ConsoleKey.Escape: return "Escape";
				case ConsoleKey.Backspace: return "Backspace";
				case ConsoleKey.UpArrow: return "UpArrow";
				case ConsoleKey.DownArrow: return "DownArrow";
				case ConsoleKey.LeftArrow: return "LeftArrow";
				case ConsoleKey.RightArrow: return "RightArrow";
			}
			return key >= ConsoleKey.A && key <= ConsoleKey.Z ? key.ToString() : null;
		}
	}
}
