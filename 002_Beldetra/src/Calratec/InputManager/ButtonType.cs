namespace Calratec.InputManager
{
	/// <summary>
	/// Buttons by what they do in play, with the values of the game inputs they stand for.
	/// </summary>
	public enum ButtonType
	{
		Hit = 0,
		Interact = 1,
		Select = 2,
		BeginClick = 3,
		Item = 4,
		ChangeCharacter = 5
	}
}
