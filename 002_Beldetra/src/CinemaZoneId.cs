/// <summary>
/// Relays zone enter and exit to the injected CinemaZoneSignals instance's OnEnter and OnExit
/// signals.
/// </summary>
public class CinemaZoneId<T> : Id, ICinemaZoneId where T : CinemaZoneSignals
{
    [Inject]
    public T TheSignal { get; set; }

    public void OnEnter()
    {
        TheSignal.OnEnter.Dispatch();
    }

    public void OnExit()
    {
        TheSignal.OnExit.Dispatch();
    }
}
