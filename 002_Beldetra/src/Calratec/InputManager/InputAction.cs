namespace Calratec.InputManager
{
	/// <summary>
	/// Game inputs by action, with their game input values; Move is a stick.
	/// </summary>
	public enum InputAction
	{
		Action = 0,
		Move = 0,
		Pause = 6
	}
}
