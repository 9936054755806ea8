// Stands in for InControl's InputControlType: the standard controls of a device (those the game names).
namespace InControl
{
	public enum InputControlType
	{
		None = 0,
		LeftStickUp,
		LeftStickDown,
		LeftStickLeft,
		LeftStickRight,
		LeftStickX,
		LeftStickY,
		LeftBumper,
		RightBumper,
		Action1,
		Action2,
		Action3,
		Action4,
		Menu
	}
}
