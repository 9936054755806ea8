// Stands in for the engine's UnityEngine.Texture2D: a 2D image asset (nothing renders here).
namespace UnityEngine
{
	public class Texture2D : Texture
	{
	}
}
