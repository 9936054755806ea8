// Stands in for the engine's UnityEngine.Screen, Cursor and QualitySettings: plain. A 1920x1080 screen
// whose resolution, cursor and quality settings keep what they are set to; nothing is shown.
namespace UnityEngine
{
	public static class Screen
	{
		static readonly Resolution[] available =
		{
			new Resolution { width = 1280, height = 720, refreshRate = 60 },
			new Resolution { width = 1600, height = 900, refreshRate = 60 },
			new Resolution { width = 1920, height = 1080, refreshRate = 60 }
		};

		public static int width { get; private set; } = 1920;
		public static int height { get; private set; } = 1080;
		internal static bool fullScreen = true;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;

		public static Resolution[] resolutions { get { return (Resolution[])available.Clone(); } }

		public static Resolution currentResolution
		{
			get { return new Resolution { width = width, height = height, refreshRate = 60 }; }
		}

		/// <summary>
		/// The new size shows in width and height at once, unlike Unity, which switches resolution
		/// only when the current frame ends.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}

		internal static void reset()
		{
			SetResolution(1920, 1080, true);
			sleepTimeout = SleepTimeout.SystemSetting;
		}
	}

	public struct Resolution
	{
		public int width { get; set; }
		public int height { get; set; }
		public int refreshRate { get; set; }

		public override string ToString()
		{
			return string.Format("{0} x {1} @ {2}Hz", width, height, refreshRate);
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
		public static CursorLockMode lockState { get; set; }
		internal static Texture2D texture;

		public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
		{
			Cursor.texture = texture;
		}
	}

	public enum CursorLockMode
	{
		None = 0,
		Locked = 1,
		Confined = 2
	}

	public enum CursorMode
	{
		Auto = 0,
		ForceSoftware = 1
	}

	public static class QualitySettings
	{
		internal static int level = 2;

		public static int vSyncCount { get; set; } = 1;
		public static float lodBias { get; set; } = 1f;
		public static int masterTextureLimit { get; set; }
		public static float shadowDistance { get; set; } = 40f;
		public static ShadowResolution shadowResolution { get; set; } = ShadowResolution.Medium;

		/// <summary>
		/// Only the index is stored, and vSyncCount, shadowDistance and the other settings keep
		/// their values, whereas Unity applies the chosen level's settings.
		/// </summary>
		public static void SetQualityLevel(int index)
		{
			level = index;
		}
	}

	public enum ShadowResolution
	{
		Low = 0,
		Medium = 1,
		High = 2,
		VeryHigh = 3
	}
}
