/// <summary>
/// Binds an engineering-specific signal group to its zone id type.
/// </summary>
public class EngineeringCinemaSignals : CinemaZoneSignals
{
}

public class EngineeringId : CinemaZoneId<EngineeringCinemaSignals>
{
}
