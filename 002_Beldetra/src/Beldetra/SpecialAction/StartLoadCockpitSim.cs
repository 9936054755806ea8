/*
 * Performing this action changes nothing, as its PerformAction body is empty.
 */
using UnityEngine;

namespace Beldetra.SpecialAction
{
	public class StartLoadCockpitSim : AbstractAction
	{
		public StartLoadCockpitSim ()
		{
		}

		public override void PerformAction ()
		{

		}
	}
}
