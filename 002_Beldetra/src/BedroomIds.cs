/// <summary>
/// Binds a bedroom-specific signal group to its zone id type.
/// </summary>
public class BedroomCinemaSignals : CinemaZoneSignals
{
}

public class BedroomId : CinemaZoneId<BedroomCinemaSignals>
{
}
