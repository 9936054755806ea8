// Stands in for the engine's immediate-mode GUI (GUI, GUILayout, GUISkin, GUIStyle, Event): it draws
// nothing. A button or toggle reports a click only in the OnGUI pass after the host clicked the control
// with that text (EngineHost.ClickGUIButton); labels and layout calls do nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A host click waits for the next beginPass, counts for that one OnGUI pass and is then
	/// cleared by endPass. Event.current is a Repaint event only during a pass and is null outside
	/// one.
	/// </summary>
	public static class GUI
	{
		static readonly List<string> pendingClicks = new List<string>();
		static readonly List<string> clicks = new List<string>();

		public static Color color { get; set; } = Color.white;

		public static GUISkin skin { get; set; } = new GUISkin();

		internal static void click(string text)
		{
			pendingClicks.Add(text);
		}

		internal static bool clicked(string text)
		{
			return clicks.Contains(text);
		}

		internal static void beginPass()
		{
			clicks.Clear();
			clicks.AddRange(pendingClicks);
			pendingClicks.Clear();
			Event.current = new Event { type = EventType.Repaint };
		}

		internal static void endPass()
		{
			clicks.Clear();
			Event.current = null;
		}

		internal static void reset()
		{
			pendingClicks.Clear();
			clicks.Clear();
			color = Color.white;
			Event.current = null;
		}
	}

	public static class GUILayout
	{
		public static void Label(string text, params GUILayoutOption[] options) { }

		public static bool Button(string text, params GUILayoutOption[] options)
		{
			return GUI.clicked(text);
		}

		public static bool Toggle(bool value, string text, GUIStyle style, params GUILayoutOption[] options)
		{
			return GUI.clicked(text) ? !value : value;
		}

		/// <summary>
		/// Returns the text unchanged, unlike Unity, where it returns the user's edits.
		/// </summary>
		public static string TextField(string text, params GUILayoutOption[] options)
		{
			return text;
		}

		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }

		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static GUILayoutOption ExpandWidth(bool expand) { return new GUILayoutOption(); }
	}

	public sealed class GUILayoutOption
	{
	}

	public sealed class GUISkin
	{
		public GUIStyle button { get; set; } = new GUIStyle();
	}

	public sealed class GUIStyle
	{
	}

	public sealed class Event
	{
		public static Event current { get; internal set; }

		public EventType type { get; set; }
	}

	public enum EventType
	{
		MouseDown = 0,
		MouseUp = 1,
		Repaint = 7,
		Layout = 8
	}
}
