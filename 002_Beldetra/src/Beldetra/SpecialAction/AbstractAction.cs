/*
 * Base for the actions that UseableItem runs, one PerformAction call each.
 */
using UnityEngine;

namespace Beldetra.SpecialAction
{
	public abstract class AbstractAction : Id
	{
		public abstract void PerformAction ();
	}
}
