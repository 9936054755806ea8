/*
 * Activates the assigned obj when performed; obj is used without a null check.
 */
using UnityEngine;

namespace Beldetra.SpecialAction
{
	public class EnableGameObject : AbstractAction
	{
		public GameObject obj;

		public EnableGameObject ()
		{
		}

		public override void PerformAction ()
		{
			obj.SetActive (true);
		}
	}
}
