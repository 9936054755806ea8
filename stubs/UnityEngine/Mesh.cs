// Stands in for the engine's UnityEngine.Mesh: the vertices and triangles it is given, kept and handed
// back, and the box around the vertices.
namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		Vector3[] verticesValue = new Vector3[0];
		int[] trianglesValue = new int[0];

		public Vector3[] vertices
		{
			get { return (Vector3[])verticesValue.Clone(); }
			set { verticesValue = value == null ? new Vector3[0] : (Vector3[])value.Clone(); }
		}

		public Bounds bounds
		{
			get
			{
				if (verticesValue.Length == 0)
				{
					return new Bounds(Vector3.zero, Vector3.zero);
				}
				var box = new Bounds(verticesValue[0], Vector3.zero);
				foreach (Vector3 vertex in verticesValue)
				{
					box.Encapsulate(vertex);
				}
				return box;
			}
		}

		public int[] triangles
		{
			get { return (int[])trianglesValue.Clone(); }
			set { trianglesValue = value == null ? new int[0] : (int[])value.Clone(); }
		}
	}
}
