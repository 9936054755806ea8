// Stands in for the engine's UnityEngine.Texture and Texture2D: an image asset; nothing is drawn.
namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}
}
