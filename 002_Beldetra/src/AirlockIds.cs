/// <summary>
/// Binds an airlock-specific signal group to its zone id type.
/// </summary>
public class AirlockCinemaSignals : CinemaZoneSignals
{
}

public class AirlockId : CinemaZoneId<AirlockCinemaSignals>
{
}
