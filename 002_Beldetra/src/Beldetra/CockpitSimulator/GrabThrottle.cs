/*
 * Moves the hand onto the throttle along a timed, curved path, then sets it gripping and switches
 * to the Throttle state, ignoring input meanwhile.
 */
using UnityEngine;

namespace Beldetra.CockpitSimulator
{
	public class GrabThrottle : MoveToPosition {
		float _throttleGrabTime = 0.5f;

		float throttleGrabTime {
			get {
				// Divides 0.5 s by the warning value; at WarningValue 4 the grab lasts 0.125 s.
				return _throttleGrabTime / CockpitSimulatorManager.Instance.WarningValue;
			}
		}

		public GrabThrottle (HandMovement handMovement) : base (handMovement, HandMovementStates.GrabTrottle) {
		
		}

		protected override void OnStayMethod ()
		{
			currentTime += Time.deltaTime;
			float percentage = currentTime / throttleGrabTime;
			percentage = movementCurve.Evaluate (percentage);
			// The raw fraction is bent by movementCurve first, so this tests the curve's output,
			// not elapsed time.
			if (percentage < 1f) {
				_handMovement.MoveToPosition (percentage);
				_handMovement.RotateHandTowardsSelectedControl ();
			} else {
				OnReachDestination ();
			}
		}

		protected override void OnReachDestination ()
		{
			_handMovement.Grab = true;
			_handMovement.SetState (HandMovementStates.Throttle);
		}

		public override void Input (Vector2 joypad)
		{
			
		}

		public override void MousePosition (Vector3 position)
		{
			
		}
	}
}
