// Stands in for the engine's UnityEngine.Material: a shader with its settings (nothing renders here).
namespace UnityEngine
{
	public class Material : Object
	{
	}
}
