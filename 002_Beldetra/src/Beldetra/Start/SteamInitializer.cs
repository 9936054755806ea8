/*
 * IsFullyInitialized mirrors SteamManager.Initialized, so InitializerView holds PostInit until
 * Steam reports ready.
 */
using Calratec;
using strange.extensions.injector.api;
using UnityEngine;

namespace Beldetra.Start
{
	class SteamInitializer : Initializer
	{
		public static void Initialize()
		{
		}

		public override void Terminate()
		{
		}

		public override bool IsFullyInitialized {
			get {
				return SteamManager.Initialized;
			}
		}
	}
}
