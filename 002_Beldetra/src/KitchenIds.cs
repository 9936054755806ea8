/// <summary>
/// Binds a kitchen-specific signal group to its zone id type.
/// </summary>
public class KitchenCinemaSignals : CinemaZoneSignals
{
}

public class KitchenId : CinemaZoneId<KitchenCinemaSignals>
{
}
