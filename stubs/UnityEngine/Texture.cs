// Stands in for the engine's UnityEngine.Texture: the base of the texture assets (nothing renders here).
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
