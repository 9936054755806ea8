namespace Calratec.InputManager
{
	/// <summary>
	/// Console pad buttons, with the values of the game inputs they stand for.
	/// </summary>
	public enum eButton
	{
		Face1 = 0,
		Face2 = 1,
		Face3 = 2,
		Record = 3,
		Switch = 4,
		Home = 5,
		Dash = 7,
		LeftStickButton = 8,
		RightStickButton = 9
	}
}
