// Stands in for the engine's UnityEngine.Shader: a GPU program asset (nothing renders here).
namespace UnityEngine
{
	public class Shader : Object
	{
	}
}
