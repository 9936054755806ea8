/// <summary>
/// Binds a cockpit-specific signal group to its zone id type.
/// </summary>
public class CockpitCinemaSignals : CinemaZoneSignals
{
}

public class CockpitId : CinemaZoneId<CockpitCinemaSignals>
{
}
