/*
 * Initializer that is fully initialized at once and, on Terminate, shuts down the injected
 * Ps4ConnectedStorage through Seam_Terminate.
 */
using Calratec;
using strange.extensions.injector.api;

namespace Beldetra.Start
{
	public class Ps4Initializer : Initializer
	{
        [Inject] public Ps4ConnectedStorage Storage { get; set; }

        public static void Initialize()
        {
        }

		public override void Terminate()
		{
			Storage.Seam_Terminate();
		}

		public override bool IsFullyInitialized {
			get { return true; }
		}
	}
}
