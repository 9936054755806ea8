/*
 * Initializer that reports itself fully initialized at once and does nothing on Terminate or
 * FullInitialize.
 */
namespace Beldetra.Start
{
	public class EditorInitialzer : Initializer
	{
		public override void Terminate ()
		{
		}

		public override bool IsFullyInitialized {
			get { return true; }
		}

		public static void FullInitialize()
		{
		}
	}
}
