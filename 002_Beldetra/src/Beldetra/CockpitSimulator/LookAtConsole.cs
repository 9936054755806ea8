/*
 * Action that aims the cockpit camera at the midpoint between the hands.
 */
using UnityEngine;
using Beldetra.SpecialAction;

namespace Beldetra.CockpitSimulator
{
	public class LookAtConsole : AbstractAction {
		override public void PerformAction() {
			CSCameraManager.Instance.LookAtHandMidPoint ();
		}
	}
}
