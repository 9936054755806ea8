// Stands in for the engine's UnityEngine.SystemInfo: plain values for a desktop with no graphics device
// (the processor count and memory come from the runtime).
using System;
using UnityEngine.Rendering;

namespace UnityEngine
{
	/// <summary>
	/// Always "Unknown"; Unity reports the processor's name.
	/// </summary>
	public sealed class SystemInfo
	{
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
		public static string processorType { get { return "Unknown"; } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
		public static int graphicsMemorySize { get { return 0; } }
		public static string graphicsDeviceName { get { return "Null Device"; } }
		public static string graphicsDeviceVendor { get { return "Unknown"; } }
		public static int graphicsDeviceID { get { return 0; } }
		public static int graphicsDeviceVendorID { get { return 0; } }
		public static GraphicsDeviceType graphicsDeviceType { get { return GraphicsDeviceType.Null; } }
		public static string graphicsDeviceVersion { get { return "NULL 1.0 [1.0]"; } }
		public static int graphicsShaderLevel { get { return 0; } }
		public static bool graphicsMultiThreaded { get { return false; } }
		public static bool supportsShadows { get { return false; } }
		public static bool supportsRenderTextures { get { return false; } }
		public static bool supportsRenderToCubemap { get { return false; } }
		public static bool supportsImageEffects { get { return false; } }
		public static bool supports3DTextures { get { return false; } }
		public static bool supportsComputeShaders { get { return false; } }
		public static bool supportsInstancing { get { return false; } }
		public static bool supportsSparseTextures { get { return false; } }
		public static int supportedRenderTargetCount { get { return 0; } }
		public static int supportsStencil { get { return 0; } }
		public static NPOTSupport npotSupport { get { return NPOTSupport.None; } }
		/// <summary>
		/// A fixed string, the same on every machine; Unity gives each device its own identifier.
		/// </summary>
		public static string deviceUniqueIdentifier { get { return "00000000000000000000000000000000"; } }
		public static string deviceName { get { return Environment.MachineName; } }
		public static string deviceModel { get { return "PC"; } }
		public static bool supportsAccelerometer { get { return false; } }
		public static bool supportsGyroscope { get { return false; } }
		public static bool supportsLocationService { get { return false; } }
		public static bool supportsVibration { get { return false; } }
		public static DeviceType deviceType { get { return DeviceType.Desktop; } }
		public static int maxTextureSize { get { return 0; } }

		/// <summary>
		/// Every format is reported unsupported, whatever the argument; Unity answers from the
		/// graphics device.
		/// </summary>
		public static bool SupportsRenderTextureFormat(RenderTextureFormat format) { return false; }
		public static bool SupportsTextureFormat(TextureFormat format) { return false; }
	}

	public enum DeviceType
	{
		Unknown = 0,
		Handheld = 1,
		Console = 2,
		Desktop = 3
	}
}
