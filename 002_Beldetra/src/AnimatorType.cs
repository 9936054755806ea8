/// <summary>
/// Two animator kinds, Player (0, the default) and Item (1).
/// </summary>
public enum AnimatorType
{
	Player,
	Item
}
