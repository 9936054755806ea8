// Stands in for the engine's UnityEngine.Camera: a view into the scene (nothing renders here).
namespace UnityEngine
{
	public class Camera : Behaviour
	{
	}
}
