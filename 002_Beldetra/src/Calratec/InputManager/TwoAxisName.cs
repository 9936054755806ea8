namespace Calratec.InputManager
{
	/// <summary>
	/// The game's sticks, with the values of their game input ids.
	/// </summary>
	public enum TwoAxisName
	{
		LSTICK = 0,
		DPAD = 1,
		RSTICK = 2
	}
}
