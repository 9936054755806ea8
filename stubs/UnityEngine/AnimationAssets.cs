// Stands in for the engine's animation assets (AnimationClip, RuntimeAnimatorController, Avatar): named
// objects the stand-in's Animator holds; they carry no curves. A controller is the blank placeholder of
// the missing asset: the name of its first state and the transitions between named states that a
// trigger, a bool, an integer's value, or the end of a state, takes; and the root motion of a state,
// forward and turning by the values of float parameters, as the clips of a blend tree give it; and the
// objects under the animator that a state's clip switches on or off.
using System.Collections.Generic;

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
		internal class Transition
		{
			public string from;
			public string trigger;
			public string to;
		}

		internal class RootMotion
		{
			public string state;
			public string speed;
			public float metres;
			public string turn;
			public float share;
		}

		internal class Activation
		{
			public string state;
			public string path;
			public bool active;
		}

		internal string defaultState;
		internal readonly List<Transition> transitions = new List<Transition>();
		internal readonly List<RootMotion> rootMotions = new List<RootMotion>();
		internal readonly List<Activation> activations = new List<Activation>();
	}

	public class Avatar : Object
	{
		public bool isHuman { get; internal set; }
	}
}
