// Stands in for com.eliotlash.core.util's mesh helper: PickRandomPoint gives a random point on a
// mesh's surface.
using UnityEngine;

namespace com.eliotlash.core.util
{
	public static class MeshExtensions
	{
		/// <summary>
		/// Uniform over the surface: a triangle is drawn with a chance in proportion to its area,
		/// then a uniform point inside it. A mesh with no triangles gives its first vertex, or zero.
		/// </summary>
		public static Vector3 PickRandomPoint(this Mesh mesh)
		{
			Vector3[] vertices = mesh.vertices;
			int[] triangles = mesh.triangles;
			int count = triangles.Length / 3;
			if (count == 0)
			{
				return vertices.Length > 0 ? vertices[0] : Vector3.zero;
			}

			var cumulative = new float[count];
			float total = 0f;
			for (int i = 0; i < count; i++)
			{
				Vector3 a = vertices[triangles[i * 3]];
				Vector3 b = vertices[triangles[i * 3 + 1]];
				Vector3 c = vertices[triangles[i * 3 + 2]];
				total += Vector3.Cross(b - a, c - a).magnitude * 0.5f;
				cumulative[i] = total;
			}

			float pick = Random.value * total;
			int index = 0;
			while (index < count - 1 && cumulative[index] < pick)
			{
				index++;
			}

			Vector3 p0 = vertices[triangles[index * 3]];
			Vector3 p1 = vertices[triangles[index * 3 + 1]];
			Vector3 p2 = vertices[triangles[index * 3 + 2]];
			float u = Random.value;
			float v = Random.value;
			if (u + v > 1f)
			{
				u = 1f - u;
				v = 1f - v;
			}
			return p0 + (p1 - p0) * u + (p2 - p0) * v;
		}
	}
}
