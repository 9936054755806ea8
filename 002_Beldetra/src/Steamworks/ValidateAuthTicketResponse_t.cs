using System.Runtime.InteropServices;



namespace Steamworks {
	/// <summary>
	/// Field order must match the native response struct, because the callback payload is read by
	/// layout.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	[CallbackIdentity(Constants.k_iSteamUserCallbacks + 43)]
	public struct ValidateAuthTicketResponse_t {
		/// <summary>
		/// Must stay equal to the CallbackIdentity value, the user callback base plus 43.
		/// </summary>
		public const int k_iCallback = Constants.k_iSteamUserCallbacks + 43;
		public CSteamID m_SteamID; // SteamID that this response is for
		/// <summary>
		/// Outcome of the ticket check for m_SteamID.
		/// </summary>
		public EAuthSessionResponse m_eAuthSessionResponse;
		public CSteamID m_OwnerSteamID; // The Steam ID that owns the game, ignore unless its different than m_SteamID, m_SteamID is just part of the queue state
	}
}
