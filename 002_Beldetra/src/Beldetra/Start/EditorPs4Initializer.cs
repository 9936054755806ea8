/*
 * Overrides Terminate to call Seam_Terminate on the Storage property injected through
 * Ps4Initializer.
 */
using Calratec;
using strange.extensions.injector.api;

namespace Beldetra.Start
{
	public class EditorPs4Initializer : Ps4Initializer
	{
		public override void Terminate()
		{
			Storage.Seam_Terminate();
		}
    }
}
