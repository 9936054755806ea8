/*
 * Initializer that reports ready at once and needs no teardown.
 */
using Calratec;

namespace Beldetra.Start
{
	public class StandardInitializer : Initializer
	{
		public override void Terminate ()
		{
		}

		public override bool IsFullyInitialized {
			get { return true; }
		}
	}
}
