using strange.extensions.signal.impl;

namespace Assets.Beldetra.IoC.Common
{
	/// <summary>
	/// Parameterless signal. Handlers pause the game when it dispatches.
	/// </summary>
	public class PauseGame : Signal{}
}
