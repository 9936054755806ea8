using strange.extensions.signal.impl;

namespace Calratec.Scripts
{
	/// <summary>
	/// Parameterless signal. Handlers resume the game when it dispatches.
	/// </summary>
	public class UnpauseGame : Signal{}
}
