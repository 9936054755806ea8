/*
 * Forwards a flick call to the hand, and on AnimationEnd puts the hand into the ReturnToPosition
 * state.
 */
using UnityEngine;
using Beldetra.CockpitSimulator;

namespace Beldetra.CockpitSimulator
{
	public class FlickSwitchAnimator : CockpitSimulatorMono {
		public HandMovement handMovement;

		public void FlickSwitch () {
			handMovement.FlickSwitch ();
		}

		public void AnimationEnd() {
			handMovement.SetState (HandMovementStates.ReturnToPosition);
		}
	}
}
