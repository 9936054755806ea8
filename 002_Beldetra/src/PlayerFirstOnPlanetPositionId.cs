/// <summary>
/// Marker Id for the player's first position on the planet.
/// </summary>
public class PlayerFirstOnPlanetPositionId : Id 
{
}
