namespace Calratec.InputManager
{
	/// <summary>
	/// Pad buttons by name, with the values of the game inputs they stand for.
	/// </summary>
	public enum frameworkActions
	{
		A = 0,
		B = 1,
		X = 2,
		Y = 3,
		LeftBumper = 4,
		RightBumper = 5,
		Start = 6,
		Back = 7,
		Previous = 8,
		Next = 9
	}
}
