// Stands in for the engine's UnityEngine.Mesh: the vertices and triangle indices it is given.
namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];

		public int[] triangles { get; set; } = new int[0];
	}
}
