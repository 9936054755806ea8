// Stands in for the engine's UnityEngine.RectTransform: a Transform with a rectangle for UI layout.
namespace UnityEngine
{
	public class RectTransform : Transform
	{
	}
}
