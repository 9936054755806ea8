/// <summary>
/// One of the game's buttons, by its game input id.
/// </summary>
public interface IGameButtonInput
{
	int Id { get; }
}
