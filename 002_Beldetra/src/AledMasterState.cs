/// <summary>
/// Three modes, Ai (0), Dev (1) and Specific (2); a value holds exactly one.
/// </summary>
public enum AledMasterState
{
	Ai,
	Dev,
	Specific
}
