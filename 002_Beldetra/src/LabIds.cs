/// <summary>
/// Binds a lab-specific signal group to its zone id type.
/// </summary>
public class LabCinemaSignals : CinemaZoneSignals
{
}

public class LabId : CinemaZoneId<LabCinemaSignals>
{
}
