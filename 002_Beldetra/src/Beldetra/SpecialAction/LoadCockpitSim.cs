/*
 * An action whose PerformAction body is empty, so performing it does nothing.
 */
using UnityEngine;

namespace Beldetra.SpecialAction
{
	public class LoadCockpitSim : AbstractAction
	{
		public LoadCockpitSim ()
		{
		}

		public override void PerformAction ()
		{

		}
	}
}
