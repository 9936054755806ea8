// Stands in for the engine's animation assets (AnimationClip, RuntimeAnimatorController, Avatar): named
// objects the stand-in's Animator holds; they carry no curves. A controller is the blank placeholder of
// the missing asset: the name of its first state and the transitions between named states that a
// trigger, a bool, an integer's value, or the end of a state, takes.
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

		internal string defaultState;
		internal readonly List<Transition> transitions = new List<Transition>();
	}

	public class Avatar : Object
	{
		public bool isHuman { get; internal set; }
	}
}
