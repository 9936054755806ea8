/*
 * PerformAction is empty here, so running this action has no effect.
 */
using UnityEngine;

namespace Beldetra.SpecialAction
{
	public class LoadPrototypeEnd : AbstractAction
	{
		public LoadPrototypeEnd ()
		{
		}

		public override void PerformAction ()
		{

		}
	}
}
