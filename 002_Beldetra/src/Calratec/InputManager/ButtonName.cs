namespace Calratec.InputManager
{
	/// <summary>
	/// The game's buttons, with the values of their game input ids.
	/// </summary>
	public enum ButtonName
	{
		SELECT = 0,
		CANCEL = 1,
		INVENTORY = 2,
		EXAMINE = 3,
		LEFT_AUX = 4,
		RIGHT_AUX = 5,
		PAUSE = 6
	}
}
