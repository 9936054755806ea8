// Stands in for the engine's UnityEngine.Graphics and DynamicGI: plain; nothing is drawn.
namespace UnityEngine
{
	public static class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest) { }
		public static void Blit(Texture source, RenderTexture dest, Material mat) { }
	}

	public static class DynamicGI
	{
		public static void SetEmissive(Renderer renderer, Color color) { }
	}
}
