/// <summary>
/// Binds a corridor-specific signal group to its zone id type.
/// </summary>
public class CorridorCinemaSignals : CinemaZoneSignals
{
}

public class CorridorId : CinemaZoneId<CorridorCinemaSignals>{
	
}
