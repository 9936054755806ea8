/*
 * Moves the hand onto a knob along a timed, curved path, then sets it gripping and switches to
 * HoldingKnob; input is ignored meanwhile.
 */
using UnityEngine;

namespace Beldetra.CockpitSimulator
{
	public class GrabKnob : MoveToPosition { 
		float _grabTime = 0.5f;

		float GrabTime {
			get {
				// Higher warning values shorten the grab: at WarningValue 2 it takes 0.25 s.
				return _grabTime / CockpitSimulatorManager.Instance.WarningValue;
			}
		}

		public GrabKnob (HandMovement handMovement) : base (handMovement, HandMovementStates.GrabKnob) {
		
		}

		protected override void OnStayMethod ()
		{
			currentTime += Time.deltaTime;
			float percentage = currentTime / GrabTime;
			percentage = movementCurve.Evaluate (percentage);
			// The test is on the curve's output, so the move ends when the curve reaches 1.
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
			_handMovement.SetState (HandMovementStates.HoldingKnob);
		}

		public override void Input (Vector2 joypad)
		{
			
		}

		public override void MousePosition (Vector3 position)
		{
			
		}
	}

}
