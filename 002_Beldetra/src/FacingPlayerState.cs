/// <summary>
/// Three facing states in order: ReadyToFace 0, RunFacing 1, FacingEnded 2.
/// </summary>
public enum FacingPlayerState
{
	ReadyToFace,
	RunFacing,
	FacingEnded
}
