// Stands in for the engine's UnityEngine.Input: it reports only what the host sets through EngineHost (a
// key, mouse button or axis held, the pointer's position, touches); nothing is pressed by default. A
// press shows in GetKeyDown and GetMouseButtonDown, and a release in GetKeyUp and GetMouseButtonUp, for
// the one frame after it happened.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Mouse button n is read as key Mouse0 plus n. setKey records a press or release only when the
	/// held state actually changes. beginFrame turns what was recorded since the last frame into
	/// this frame's down and up sets, so a press and a release in the same frame show in both.
	/// </summary>
	public class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> pressedSinceFrame = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> releasedSinceFrame = new HashSet<KeyCode>();
		static HashSet<KeyCode> down = new HashSet<KeyCode>();
		static HashSet<KeyCode> up = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static Touch[] touchesValue = new Touch[0];

		public static Vector3 mousePosition { get; internal set; }

		public static Touch[] touches { get { return (Touch[])touchesValue.Clone(); } }

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyDown(string name) { return GetKeyDown(keyNamed(name)); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return up.Contains(KeyCode.Mouse0 + button); }

		/// <summary>
		/// An axis that was never set reads as 0 here, unlike Unity, which throws for an axis that
		/// is not set up.
		/// </summary>
		public static float GetAxisRaw(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0f;
		}

		internal static KeyCode keyNamed(string name)
		{
			name = (name ?? "").Trim().ToLowerInvariant();
			const string joystickButton = "joystick button ";
			int number;
			if (name.StartsWith(joystickButton) && int.TryParse(name.Substring(joystickButton.Length), out number) && number >= 0 && number < 20)
			{
				return KeyCode.JoystickButton0 + number;
			}
			if (name.Length == 1 && char.IsDigit(name[0]))
			{
				return (KeyCode)name[0];
			}
			if (name.Length == 1 && char.IsLetter(name[0]))
			{
				return (KeyCode)name[0];
			}
			switch (name)
			{
				case "space": return KeyCode.Space;
				case "return": return KeyCode.Return;
				case "enter": return KeyCode.KeypadEnter;
				case "escape": return KeyCode.Escape;
				case "backspace": return KeyCode.Backspace;
				case "up": return KeyCode.UpArrow;
				case "down": return KeyCode.DownArrow;
				case "left": return KeyCode.LeftArrow;
				case "right": return KeyCode.RightArrow;
				case "left ctrl": return KeyCode.LeftControl;
				case "right ctrl": return KeyCode.RightControl;
			}
			throw new ArgumentException(string.Format("Input Key named: {0} is unknown", name));
		}

		internal static void setKey(KeyCode key, bool pressed)
		{
			if (pressed && held.Add(key))
			{
				pressedSinceFrame.Add(key);
			}
			else if (!pressed && held.Remove(key))
			{
				releasedSinceFrame.Add(key);
			}
		}

		internal static void setAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		internal static void setTouches(Touch[] touches)
		{
			touchesValue = touches == null ? new Touch[0] : (Touch[])touches.Clone();
		}

		internal static void beginFrame()
		{
			down = new HashSet<KeyCode>(pressedSinceFrame);
			up = new HashSet<KeyCode>(releasedSinceFrame);
			pressedSinceFrame.Clear();
			releasedSinceFrame.Clear();
		}

		internal static void reset()
		{
			held.Clear();
			pressedSinceFrame.Clear();
			releasedSinceFrame.Clear();
			down.Clear();
			up.Clear();
			axes.Clear();
			touchesValue = new Touch[0];
			mousePosition = Vector3.zero;
		}
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
	}

	public enum KeyCode
	{
		None = 0,
		Backspace = 8,
		Return = 13,
		Escape = 27,
		Space = 32,
		Alpha1 = 49,
		Alpha2 = 50,
		Alpha3 = 51,
		Alpha4 = 52,
		Alpha5 = 53,
		Alpha6 = 54,
		A = 97,
		C = 99,
		D = 100,
		E = 101,
		F = 102,
		K = 107,
		L = 108,
		P = 112,
		Q = 113,
		R = 114,
		S = 115,
		U = 117,
		W = 119,
		Y = 121,
		Keypad0 = 256,
		Keypad7 = 263,
		Keypad8 = 264,
		Keypad9 = 265,
		KeypadEnter = 271,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		RightControl = 305,
		LeftControl = 306,
		Mouse0 = 323,
		Mouse1 = 324,
		Mouse2 = 325,
		JoystickButton0 = 330
	}
}
