/// <summary>
/// State ids of PauseMenuPointerInputContext.
/// </summary>
public static class LoadGameStates
{
    public const int MAIN_MENU = 0;
    public const int TRANSITION_FROM_MENU_IN = 1;
    public const int RUNNING = 2;
    public const int TRANSITION_FROM_GAME_IN = 3;
}
