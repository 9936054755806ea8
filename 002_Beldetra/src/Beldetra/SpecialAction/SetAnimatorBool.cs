/*
 * Sets the animator bool parameter called name to value when performed; animator must be assigned.
 */
using UnityEngine;

namespace Beldetra.SpecialAction
{
	public class SetAnimatorBool : AbstractAction
	{
		public Animator animator;
		public string name;
		public bool value;

		public SetAnimatorBool ()
		{
		}

		public override void PerformAction ()
		{
			animator.SetBool (name, value);
		}
	}
}
