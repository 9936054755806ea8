/*
 * Sequentially laid-out, 4-byte-packed struct whose single float is the new volume, keyed by
 * k_iCallback.
 */
using System.Runtime.InteropServices;



namespace Steamworks {
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	[CallbackIdentity(4002)]
	public struct VolumeHasChanged_t {
		public const int k_iCallback = 4002;
		public float m_flNewVolume;
	};
}
