/*
 * Action that turns the cockpit camera through CSCameraManager.LookAtAled when performed.
 */
using UnityEngine;

namespace Beldetra.CockpitSimulator
{
	public class LookAtAled : SpecialAction.AbstractAction {
		override public void PerformAction() {
			CSCameraManager.Instance.LookAtAled ();
		}
	}
}
