/// <summary>
/// The outside level's saved PlayerLevelState values that OutsideImperialiseActionPersistence
/// restores; each has the value of its PlayerLevelState counterpart.
/// </summary>
public enum OutsideImperialisePlayerStates
{
    Intro = 0,
    KitchenSitRollerFirst = 8,
    StartInEnterLand = 10
}
