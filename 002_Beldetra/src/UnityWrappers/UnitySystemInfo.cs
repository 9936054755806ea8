/*
 * Exposes the platform's hardware and capability queries through the IUnitySystemInfo interface by
 * forwarding to the static SystemInfo class. An instance comes only from CreateInstance or the
 * ToUnity extension, and both return null when handed null. Every forwarding property and both
 * methods read SystemInfo's static members directly, so the stored instance never affects a result
 * and two wrappers always report the same values. All forwarding members are read-only, so nothing
 * here changes engine state.
 */
using UnityEngine;
using System;

namespace UnityWrappers
{
	public class UnitySystemInfo : IUnitySystemInfo
	{
		/// <summary>
		/// Read and written only through the TheSystemInfo property; none of the forwarding members
		/// below touch it.
		/// </summary>
		private SystemInfo _theSystemInfo;
		
		// Private constructor to choke off instantiation from outside the factory method. Sets the underlying SystemInfo.
		private UnitySystemInfo (SystemInfo theSystemInfo)
		{
			TheSystemInfo = theSystemInfo;
		}
		
		public SystemInfo TheSystemInfo {
			get {
				return _theSystemInfo;
			}
			set {
				_theSystemInfo = value;
			}
		}
		
		// Factory method creates instance of this wrapper. Pass null to get a null IUnitySystemInfo.
		public static IUnitySystemInfo CreateInstance(SystemInfo theSystemInfo)
		{
			// A null argument yields null instead of a wrapper; otherwise each call builds a new
			// wrapper, so two results are never the same object.
			return (object.Equals(theSystemInfo, null))? null : new UnitySystemInfo(theSystemInfo);
		}
		
		// By property.
		public string operatingSystem { get { return SystemInfo.operatingSystem; } }
		public string processorType  { get { return SystemInfo.processorType; } }
		public int processorCount  { get { return SystemInfo.processorCount; } }
		/// <summary>
		/// systemMemorySize and graphicsMemorySize are passed through as the engine reports them,
		/// with no unit conversion.
		/// </summary>
		public int systemMemorySize  { get { return SystemInfo.systemMemorySize; } }
		public int graphicsMemorySize  { get { return SystemInfo.graphicsMemorySize; } }
		public string graphicsDeviceName  { get { return SystemInfo.graphicsDeviceName; } }
		public string graphicsDeviceVendor  { get { return SystemInfo.graphicsDeviceVendor; } }
		public int graphicsDeviceID  { get { return SystemInfo.graphicsDeviceID; } }
		public int graphicsDeviceVendorID  { get { return SystemInfo.graphicsDeviceVendorID; } }
		public UnityEngine.Rendering.GraphicsDeviceType graphicsDeviceType  { get { return SystemInfo.graphicsDeviceType; } }
		public string graphicsDeviceVersion  { get { return SystemInfo.graphicsDeviceVersion; } }
		public int graphicsShaderLevel  { get { return SystemInfo.graphicsShaderLevel; } }
		public bool graphicsMultiThreaded  { get { return SystemInfo.graphicsMultiThreaded; } }
		public bool supportsShadows  { get { return SystemInfo.supportsShadows; } }
		public bool supportsRenderTextures  { get { return SystemInfo.supportsRenderTextures; } }
		public bool supportsRenderToCubemap  { get { return SystemInfo.supportsRenderToCubemap; } }
		public bool supportsImageEffects  { get { return SystemInfo.supportsImageEffects; } }
		public bool supports3DTextures  { get { return SystemInfo.supports3DTextures; } }
		public bool supportsComputeShaders  { get { return SystemInfo.supportsComputeShaders; } }
		public bool supportsInstancing  { get { return SystemInfo.supportsInstancing; } }
		public bool supportsSparseTextures  { get { return SystemInfo.supportsSparseTextures; } }
		public int supportedRenderTargetCount  { get { return SystemInfo.supportedRenderTargetCount; } }
		/// <summary>
		/// supportsStencil is an int here, matching the static member it returns, not a bool like
		/// its neighbours.
		/// </summary>
		public int supportsStencil  { get { return SystemInfo.supportsStencil; } }
		public NPOTSupport npotSupport  { get { return SystemInfo.npotSupport; } }
		/// <summary>
		/// Returned exactly as the engine gives it; nothing here caches or alters the identifier.
		/// </summary>
		public string deviceUniqueIdentifier  { get { return SystemInfo.deviceUniqueIdentifier; } }
		public string deviceName  { get { return SystemInfo.deviceName; } }
		public string deviceModel  { get { return SystemInfo.deviceModel; } }
		public bool supportsAccelerometer  { get { return SystemInfo.supportsAccelerometer; } }
		public bool supportsGyroscope  { get { return SystemInfo.supportsGyroscope; } }
		public bool supportsLocationService  { get { return SystemInfo.supportsLocationService; } }
		public bool supportsVibration  { get { return SystemInfo.supportsVibration; } }
		public DeviceType deviceType  { get { return SystemInfo.deviceType; } }
		public int maxTextureSize  { get { return SystemInfo.maxTextureSize; } }
		
		// By method.
		// Forwards to Unity's SystemInfo method.
		//
		public bool SupportsRenderTextureFormat(RenderTextureFormat format)
		{
			// Asks the engine directly on each call; the result is not cached, so querying inside
			// a loop repeats the lookup.
			return SystemInfo.SupportsRenderTextureFormat(format);
		}
		
		// By method.
		// Forwards to Unity's SystemInfo method.
		//
		public bool SupportsTextureFormat(TextureFormat format)
		{
			// Uses the same static call without caching, and the stored instance plays no part.
			return SystemInfo.SupportsTextureFormat(format);
		}
	}
}
