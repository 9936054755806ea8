/*
 * Exposes compile-time constants: version strings for the wrapper, SDK and native library, and two
 * integer sizes.
 */
using System;
using UnityEngine;

namespace Steamworks {
	public static class Version {
		public const string SteamworksNETVersion = "9.0.0";
		public const string SteamworksSDKVersion = "1.38a";
		public const string SteamAPIDLLVersion = "03.62.82.82";
		public const int SteamAPIDLLSize = 217376;
		public const int SteamAPI64DLLSize = 239904;
	}
}
