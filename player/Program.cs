// The start: a console program that does the engine's part and nothing more. It says which root
// objects each scene holds, loads the first scene and runs the frame loop until the game quits or the
// frames asked for have run. What the game logs goes to standard output.
//
//   dotnet run --project player -- [Scene] [--frames N] [--press Key@Frame ...] [--mouse X,Y@Frame ...]
//
// A key is pressed for one frame: a KeyCode name (Space, Return, Escape, E...) or Mouse0..Mouse2 for a
// click. The mouse pointer moves to a screen position (pixels from the bottom left of 1920x1080) and
// stays there. In a terminal the keys typed are pressed too.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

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
			}
			Console.WriteLine(string.Format("player: {0} frames, scene {1}, {2} exceptions", ran, SceneManager.GetActiveScene().name, EngineHost.Exceptions.Count));
			return EngineHost.Exceptions.Count == 0 ? 0 : 1;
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
