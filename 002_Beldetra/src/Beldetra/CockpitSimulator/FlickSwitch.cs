/*
 * Hand movement state for flicking a switch; it ignores joypad and mouse input while active.
 */
using UnityEngine;

namespace Beldetra.CockpitSimulator
{
	public class FlickSwitch : MovementState {
		public FlickSwitch (HandMovement handMovement) : base (HandMovementStates.FlickingSwitch) {
		
		}

		public override void Input (Vector2 joypad)
		{
			
		}

		public override void MousePosition (Vector3 position)
		{
			
		}
	}

}
