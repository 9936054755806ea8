/// <summary>
/// The inside level's saved PlayerLevelState values that InsideImperialiseActionPersistence
/// restores; each has the value of its PlayerLevelState counterpart.
/// </summary>
public enum InsideImperialisePlayerStates
{
    Intro = 0,
    Start = 1,
    TeaSpillEnd = 2,
    CockpitShort = 3,
    Sofa = 4,
    TreadmillOutro = 5,
    Airlock = 9
}
