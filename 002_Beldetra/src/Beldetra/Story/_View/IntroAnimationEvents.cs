using Beldetra.Common;
using UnityEngine;
using System;

namespace Beldetra.Story._View
{
	/// <summary>
	/// Intro animation events. Class allows us to define animations and 'GameplayEvents' in
	/// a stable naming environment (some animation events are still triggers, which is annoying!)
	/// </summary>
	public class IntroAnimationEvents : AnimationEventHandler
	{
		public IntroCameraAnimatorSignals AnimatorSignals;

		public Animator Animator;

		public Action StartDialogue;

		public Action GoInside;

		public Action Finish;
		
		public override void Init()
		{
			SetMachineState(AnimatorSignals.BaseLayer_Intro);
			SetAnimator(Animator);
			SetLayer(0);
			// Times are normalized: dialogue at 81.3%, going inside at 92.5% and finish at 99% of
			// the clip. They must stay ascending to keep this order.
			Add(time: 0.813f, action: StartDialogue);
			Add(time: 0.925f, action: GoInside);
			Add(time: 0.990f, action: Finish);

			// Must follow all Add calls so registration sees the full list.
			InitPost();
		}
	}
}
