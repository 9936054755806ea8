namespace Calratec.InputManager
{
	/// <summary>
	/// Pad buttons by their use, with the values of the game inputs they stand for; Button7 is the
	/// pause button.
	/// </summary>
	public enum GamePadButton
	{
		Action = 0,
		Cancel = 1,
		Inventory = 2,
		Examine = 3,
		AuxLeft = 4,
		AuxRight = 5,
		Button7 = 6,
		Menu = 7,
		Button8 = 8,
		Button9 = 9
	}
}
