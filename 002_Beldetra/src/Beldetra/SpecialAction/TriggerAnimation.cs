/*
 * Fires the named animator trigger by calling ResetTrigger and then SetTrigger on it; animator
 * must be assigned.
 */
using UnityEngine;

namespace Beldetra.SpecialAction
{
	public class TriggerAnimation : AbstractAction
	{
		public Animator animator;
		public string trigger;

		
		public TriggerAnimation ()
		{
		}
		
		public override void PerformAction ()
		{
			animator.ResetTrigger (trigger);
			animator.SetTrigger (trigger);
		}
	}
}
