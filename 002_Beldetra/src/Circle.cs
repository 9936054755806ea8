/// <summary>
/// A circle in a plane; OutsideAledDestRegionController puts the player's ground position (world
/// x and z) in Position.
/// </summary>
public class Circle
{
	public Vector Position;
	public float Radius;
}
