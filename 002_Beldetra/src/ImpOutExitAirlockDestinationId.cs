/// <summary>
/// Marker id whose transform ImperialiseOutsideFactory uses as the exit-airlock destination.
/// </summary>
public class ImpOutExitAirlockDestinationId : Id
{
}
