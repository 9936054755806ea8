/// <summary>
/// A point in a plane.
/// </summary>
public class Vector
{
	public float X;
	public float Y;
}
