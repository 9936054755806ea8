// Stands in for the engine's UnityEngine.WrapMode: what a curve or clip does before its first key and after its last.
namespace UnityEngine
{
	public enum WrapMode
	{
		Once = 1,
		Loop = 2,
		PingPong = 4,
		Default = 0,
		ClampForever = 8,
		Clamp = 1
	}
}
