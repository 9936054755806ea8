namespace Calratec.InputManager
{
	/// <summary>
	/// States of a pad input context.
	/// </summary>
	public enum GamepadState
	{
		Gameplay,
		Paused
	}
}
