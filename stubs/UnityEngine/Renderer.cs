// Stands in for the engine's renderers (Renderer, MeshRenderer, SpriteRenderer, MeshFilter, TextMesh,
// LODGroup): plain. They keep what they are given and draw nothing; a renderer's bounds are a point at
// its position.
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material materialValue;

		public Renderer()
		{
			enabled = true;
		}

		public bool enabled { get; set; }

		public Material sharedMaterial { get; set; }

		public Material material
		{
			get
			{
				if (materialValue == null)
				{
					materialValue = sharedMaterial != null ? new Material(sharedMaterial) : new Material((Shader)null);
				}
				return materialValue;
			}
			set { materialValue = value; }
		}

		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public class MeshRenderer : Renderer
	{
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
	}

	public sealed class MeshFilter : Component
	{
		public Mesh mesh { get; set; }
	}

	public sealed class TextMesh : Component
	{
		public TextMesh()
		{
			color = Color.white;
		}

		public string text { get; set; }
		public Color color { get; set; }
	}

	public class LODGroup : Component
	{
		public int lodCount { get { return 0; } }

		public LOD[] GetLODs()
		{
			return new LOD[0];
		}
	}

	public struct LOD
	{
		public Renderer[] renderers;
	}
}
