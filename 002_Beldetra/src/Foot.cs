/// <summary>
/// Left or Right foot; Left is 0 and so the default value.
/// </summary>
public enum Foot
{
	Left,
	Right
}
