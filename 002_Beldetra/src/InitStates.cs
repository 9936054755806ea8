/// <summary>
/// State ids of InitInputContext and PointerInitInputContext.
/// </summary>
public static class InitStates
{
	public const int ACTIVE = 0;
}
