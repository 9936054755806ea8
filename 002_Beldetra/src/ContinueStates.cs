/// <summary>
/// State ids of ContinuePointerInputContext.
/// </summary>
public static class ContinueStates
{
	public const int INACTIVE = 0;
	public const int ACTIVE = 1;
}
