/// <summary>
/// Binds a basement-specific signal group to its zone id type.
/// </summary>
public class BasementCinemaSignals : CinemaZoneSignals
{
}

public class BasementId : CinemaZoneId<BasementCinemaSignals>
{
}
