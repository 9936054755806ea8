namespace Calratec.InputManager
{
	/// <summary>
	/// In the order of Unity's PointerEventData.InputButton.
	/// </summary>
	public enum MouseButton
	{
		Left,
		Right,
		Middle
	}
}
