/*
 * Steam callback struct with id 210 that carries only a result code, in sequence with 4-byte
 * packing.
 */
namespace Steamworks
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	[CallbackIdentity(210)]
	public struct AssociateWithClanResult_t {
		public const int k_iCallback = 210;
		public EResult m_eResult;
	}
}
