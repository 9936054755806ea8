/// <summary>
/// One of the game's sticks, by its game input id.
/// </summary>
public interface IGameTwoAxisInput
{
	int Id { get; }
}
