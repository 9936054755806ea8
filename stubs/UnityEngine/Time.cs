// Stands in for the engine's UnityEngine.Time: every frame of the stand-in is one fixed step.
namespace UnityEngine
{
	public class Time
	{
		static float timeScaleValue = 1f;

		public static float time { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float fixedDeltaTime { get; set; }
		public static float fixedTime { get; internal set; }
		public static float fixedUnscaledTime { get { return unscaledTime; } }
		public static float maximumDeltaTime { get; set; }
		/// <summary>
		/// Follows the stepped clock, not the wall clock as in Unity.
		/// </summary>
		public static float realtimeSinceStartup { get { return unscaledTime; } }
		public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }
		public static int frameCount { get; internal set; }
		public static int renderedFrameCount { get { return frameCount; } }
		public static int captureFramerate { get; set; }
		internal static float levelLoadTime;

		public static float timeScale
		{
			get { return timeScaleValue; }
			set { timeScaleValue = value < 0f ? 0f : value; }
		}

		internal static void reset()
		{
			time = unscaledTime = fixedTime = levelLoadTime = 0f;
			deltaTime = unscaledDeltaTime = 0f;
			fixedDeltaTime = 0.02f;
			maximumDeltaTime = 1f / 3f;
			frameCount = 0;
			captureFramerate = 0;
			timeScaleValue = 1f;
		}

		internal static void advance(float step)
		{
			frameCount++;
			unscaledDeltaTime = step;
			unscaledTime += step;
			deltaTime = step * timeScaleValue;
			time += deltaTime;
			// Set equal to time after each step; Unity moves it in fixedDeltaTime steps.
			fixedTime = time;
		}

		static Time()
		{
			reset();
		}
	}
}
