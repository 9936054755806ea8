/// <summary>
/// Bit flags with values 1, 2 and 4 that combine; AutoMove|PositionToCamera equals 5.
/// </summary>
[System.Flags]
public enum AledMoverState
{
	AutoMove = (1<<0),
	PlayerBeside = (1<<1),
	PositionToCamera = (1<<2),
}
