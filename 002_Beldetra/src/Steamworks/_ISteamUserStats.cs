using System.Runtime.InteropServices;


namespace Steamworks {
	/// <summary>
	/// Field offsets are fixed by hand to match the native callback layout; the user ID starts at
	/// byte 12, right after the 4-byte result, so do not reorder or resize fields.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Pack = 4)]
	[CallbackIdentity(Constants.k_iSteamUserStatsCallbacks + 1)]
	public struct UserStatsReceived_t {
		/// <summary>
		/// Must equal the CallbackIdentity value above; both are the stats callback base plus 1.
		/// </summary>
		public const int k_iCallback = Constants.k_iSteamUserStatsCallbacks + 1;
		[FieldOffset(0)]
		public ulong m_nGameID; // Game these stats are for
		[FieldOffset(8)]
		public EResult m_eResult; // Success / error fetching the stats
		[FieldOffset(12)]
		public CSteamID m_steamIDUser; // The user for whom the stats are retrieved for
	}

	/// <summary>
	/// Sequential layout with Pack 4 puts the result directly after the 8-byte game ID, at byte 8.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	[CallbackIdentity(Constants.k_iSteamUserStatsCallbacks + 2)]
	public struct UserStatsStored_t {
		/// <summary>
		/// Kept in step with the CallbackIdentity attribute; the offset from the base is 2.
		/// </summary>
		public const int k_iCallback = Constants.k_iSteamUserStatsCallbacks + 2;
		public ulong m_nGameID; // Game these stats are for
		public EResult m_eResult; // Success / error
	}

	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	[CallbackIdentity(Constants.k_iSteamUserStatsCallbacks + 8)]
	public struct UserStatsUnloaded_t {
		/// <summary>
		/// Offset 8 from the stats callback base, matching the attribute above.
		/// </summary>
		public const int k_iCallback = Constants.k_iSteamUserStatsCallbacks + 8;
		public CSteamID m_steamIDUser; // User whose stats have been unloaded
	}
}
