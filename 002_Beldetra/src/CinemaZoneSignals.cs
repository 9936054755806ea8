using strange.extensions.signal.impl;

/// <summary>
/// Zone signals are shared by every zone of this type T.
/// </summary>
public class CinemaZoneSignals {
    #region Door Signals
    public Signal OnDoorEnter = new Signal();
    public Signal OnDoorExit = new Signal();
    #endregion

    #region Zones
    /// <summary>
    /// Dispatched when a zone with an enter signal triggers it.
    /// </summary>
    public Signal OnEnter = new Signal(); 
    /// <summary>
    /// Dispatched when a zone with an exit signal triggers it, and only if that zone was active.
    /// </summary>
    public Signal OnExit = new Signal();
    #endregion
}
