using com.eliotlash.core.util;
using UnityEngine;

public static class CircleMeshExtensions
{
	private const int MAX_TRIES = 10;

	/// <summary>
	/// Picks random points on the mesh until one lies outside the circle on the ground plane (x
	/// and z); after MAX_TRIES points inside it, the last one is returned.
	/// </summary>
	public static Vector3 PickRandomPointsOutsideOfCircle(this Mesh mesh, Circle circle)
	{
		Vector3 point = mesh.PickRandomPoint();
		for (int i = 1; i < MAX_TRIES && IsInside(circle, point); i++)
		{
			point = mesh.PickRandomPoint();
		}
		return point;
	}

	private static bool IsInside(Circle circle, Vector3 point)
	{
		float dx = point.x - circle.Position.X;
		float dz = point.z - circle.Position.Y;
		return dx * dx + dz * dz < circle.Radius * circle.Radius;
	}
}
