// Stands in for the engine's animation data types: AnimatorStateInfo, AnimatorControllerParameter and the
// animation enums; plain values the stand-in's Animator hands back.
namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		readonly int fullPathHashValue;
		readonly int shortNameHashValue;
		readonly float normalizedTimeValue;
		readonly float lengthValue;

		internal AnimatorStateInfo(int fullPathHash, int shortNameHash, float normalizedTime, float length)
		{
			fullPathHashValue = fullPathHash;
			shortNameHashValue = shortNameHash;
			normalizedTimeValue = normalizedTime;
			lengthValue = length;
		}

		public int fullPathHash { get { return fullPathHashValue; } }
		public int shortNameHash { get { return shortNameHashValue; } }
		public int nameHash { get { return fullPathHashValue; } }
		public float normalizedTime { get { return normalizedTimeValue; } }
		public float length { get { return lengthValue; } }
		/// <summary>
		/// Always 0 here, where Unity gives the state's tag hash, so IsTag is true only for a tag
		/// that hashes to 0.
		/// </summary>
		public int tagHash { get { return 0; } }
		/// <summary>
		/// Always false here, where Unity tells whether the state loops.
		/// </summary>
		public bool loop { get { return false; } }

		public bool IsName(string name)
		{
			int hash = Animator.StringToHash(name);
			return hash == fullPathHashValue || hash == shortNameHashValue;
		}

		public bool IsTag(string tag)
		{
			return Animator.StringToHash(tag) == tagHash;
		}
	}

	public struct AnimatorTransitionInfo
	{
	}

	public struct AnimatorClipInfo
	{
		/// <summary>
		/// Always a null clip and zero weight, where Unity gives the playing clip and its blend
		/// weight.
		/// </summary>
		public AnimationClip clip { get { return null; } }
		public float weight { get { return 0f; } }
	}

	public struct MatchTargetWeightMask
	{
		public MatchTargetWeightMask(Vector3 positionXYZWeight, float rotationWeight)
		{
			this.positionXYZWeight = positionXYZWeight;
			this.rotationWeight = rotationWeight;
		}

		public Vector3 positionXYZWeight { get; set; }
		public float rotationWeight { get; set; }
	}

	public class AnimatorControllerParameter
	{
		public string name { get; set; }
		public int nameHash { get; internal set; }
		public AnimatorControllerParameterType type { get; set; }
		public float defaultFloat { get; set; }
		public int defaultInt { get; set; }
		public bool defaultBool { get; set; }

		internal AnimatorControllerParameter copy()
		{
			return (AnimatorControllerParameter)MemberwiseClone();
		}
	}

	public enum AnimatorControllerParameterType
	{
		Float = 1,
		Int = 3,
		Bool = 4,
		Trigger = 9
	}

	public enum AvatarIKGoal
	{
		LeftFoot = 0,
		RightFoot = 1,
		LeftHand = 2,
		RightHand = 3
	}

	public enum AvatarIKHint
	{
		LeftKnee = 0,
		RightKnee = 1,
		LeftElbow = 2,
		RightElbow = 3
	}

	public enum AvatarTarget
	{
		Root = 0,
		Body = 1,
		LeftFoot = 2,
		RightFoot = 3,
		LeftHand = 4,
		RightHand = 5
	}

	public enum HumanBodyBones
	{
		Hips = 0,
		LeftFoot = 5,
		RightFoot = 6,
		LeftLowerArm = 15,
		RightLowerArm = 16,
		LeftHand = 17,
		RightHand = 18
	}

	public enum AnimatorUpdateMode
	{
		Normal = 0,
		AnimatePhysics = 1,
		UnscaledTime = 2
	}

	public enum AnimatorCullingMode
	{
		AlwaysAnimate = 0,
		CullUpdateTransforms = 1,
		CullCompletely = 2
	}

	public enum AnimatorRecorderMode
	{
		Offline = 0,
		Playback = 1,
		Record = 2
	}
}
