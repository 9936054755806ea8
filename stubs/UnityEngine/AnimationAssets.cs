// Stands in for the engine's animation assets (AnimationClip, RuntimeAnimatorController, Avatar): named
// objects the stand-in's Animator holds; they carry no curves.
namespace UnityEngine
{
	public class Motion : Object
	{
	}

	public sealed class AnimationClip : Motion
	{
		public float length { get; internal set; }
	}

	public class RuntimeAnimatorController : Object
	{
	}

	public class Avatar : Object
	{
		public bool isHuman { get; internal set; }
	}
}
