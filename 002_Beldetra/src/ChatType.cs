/// <summary>
/// Thirteen message kinds, numbered from Time at 0 through Engine at 12.
/// </summary>
public enum ChatType
{
    Time, 
    Sound,
    Animation,
    Position,
    CameraPosition,
    Precursor,
    PrecursorList,
    WhoseTurn,
    ControlLock,
    BackToAI,
    Mover,
    Reactor,
    Engine
}
