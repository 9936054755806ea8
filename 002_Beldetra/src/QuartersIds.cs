/// <summary>
/// Binds a quarters-specific signal group to its zone id type.
/// </summary>
public class QuartersCinemaSignals : CinemaZoneSignals
{
}

public class QuartersId : CinemaZoneId<QuartersCinemaSignals>
{
}
