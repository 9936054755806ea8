namespace Calratec.InputManager
{
	/// <summary>
	/// Sticks by what they do in play, with the values of the game inputs they stand for.
	/// </summary>
	public enum TwoAxisType
	{
		Move = 0,
		Direction = 2
	}
}
