/*
 * Declares read-only queries about the running device as an interface mirroring Unity's
 * SystemInfo. It covers operating system, processor and memory, the graphics device and its
 * feature support, device identity and sensors, plus two format checks. Only TheSystemInfo is
 * settable; every other property has a getter alone.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace UnityWrappers
{
	public interface IUnitySystemInfo
	{
		SystemInfo TheSystemInfo { get; set; }
		string operatingSystem { get; }
		string processorType { get; }
		int processorCount { get; }
		int systemMemorySize { get; }
		int graphicsMemorySize { get; }
		string graphicsDeviceName { get; }
		string graphicsDeviceVendor { get; }
		int graphicsDeviceID { get; }
		int graphicsDeviceVendorID { get; }
		GraphicsDeviceType graphicsDeviceType { get; }
		string graphicsDeviceVersion { get; }
		int graphicsShaderLevel { get; }
		bool graphicsMultiThreaded { get; }
		bool supportsShadows { get; }
		bool supportsRenderTextures { get; }
		bool supportsRenderToCubemap { get; }
		bool supportsImageEffects { get; }
		bool supports3DTextures { get; }
		bool supportsComputeShaders { get; }
		bool supportsInstancing { get; }
		bool supportsSparseTextures { get; }
		int supportedRenderTargetCount { get; }
		int supportsStencil { get; }
		NPOTSupport npotSupport { get; }
		string deviceUniqueIdentifier { get; }
		string deviceName { get; }
		string deviceModel { get; }
		bool supportsAccelerometer { get; }
		bool supportsGyroscope { get; }
		bool supportsLocationService { get; }
		bool supportsVibration { get; }
		DeviceType deviceType { get; }
		int maxTextureSize { get; }
		/// <summary>
		/// In Unity these return false for a render texture format or texture format the device
		/// does not support, which lets a format be checked before a texture is created.
		/// </summary>
		bool SupportsRenderTextureFormat (RenderTextureFormat format);
		bool SupportsTextureFormat (TextureFormat format);
	}
}
