// The host-facing side of the engine stand-in's devices: the tests and the start press keys, mouse
// buttons and GUI buttons, set axes, the pointer and touches, and read back what the plain devices
// recorded. The game itself never calls it.
using System.Collections.Generic;

namespace UnityEngine
{
	public static partial class EngineHost
	{
		public static void SetKey(KeyCode key, bool pressed)
		{
			Input.setKey(key, pressed);
		}

		public static void SetKey(string keyName, bool pressed)
		{
			Input.setKey(Input.keyNamed(keyName), pressed);
		}

		public static void SetMouseButton(int button, bool pressed)
		{
			Input.setKey(KeyCode.Mouse0 + button, pressed);
		}

		public static void SetMousePosition(Vector3 position)
		{
			Input.mousePosition = position;
		}

		public static void SetAxis(string axisName, float value)
		{
			Input.setAxis(axisName, value);
		}

		public static void SetTouches(params Touch[] touches)
		{
			Input.setTouches(touches);
		}

		public static void ClickGUIButton(string text)
		{
			GUI.click(text);
		}

		public static IList<AudioClip> OneShotsPlayedBy(AudioSource source)
		{
			return source.oneShots.AsReadOnly();
		}

		public static IList<KeyValuePair<string, double>> ReportedAchievementProgress
		{
			get { return Social.reportedProgress.AsReadOnly(); }
		}
	}
}
