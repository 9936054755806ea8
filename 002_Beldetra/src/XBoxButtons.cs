/// <summary>
/// The Xbox pad's buttons, numbered as Unity's joystick buttons.
/// </summary>
public enum XBoxButtons
{
	A = 0
}
