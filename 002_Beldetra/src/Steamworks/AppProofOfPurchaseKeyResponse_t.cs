/*
 * Steam callback struct with id 1021, laid out in sequence with 4-byte packing to match native
 * memory. m_rgchKey is marshalled as a fixed inline buffer of 240 characters.
 */
namespace Steamworks
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
	[CallbackIdentity(1021)]
	public struct AppProofOfPurchaseKeyResponse_t {
		public const int k_iCallback = 1021;
		public EResult m_eResult;
		public uint m_nAppID;
		public uint m_cchKeyLength;
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 240)]
		public string m_rgchKey;
	}
}
