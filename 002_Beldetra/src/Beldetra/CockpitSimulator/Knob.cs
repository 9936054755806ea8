/*
 * Console knob that, when pressed, drops its highlight and hands its pivot to the hand's knob
 * grab; release calls ReleaseKnob. Joypad movement does nothing.
 */
using UnityEngine;
using Beldetra.AudioSystem;

namespace Beldetra.CockpitSimulator
{
	public class Knob : ConsoleInputAbstract
	{
		public Transform pivot;
		public KnobPosition[] positions;

		public override void OnInteract (HandMovement Hand)
		{
			base.OnInteract (Hand);
			Unhighlight();
			Hand.GrabKnob(pivot, this);
		}

		public virtual void InPosition(){

		}

		public override void Move (Vector2 joypad)
		{

		}

		public override void OnStopInteract (HandMovement Hand)
		{
			Hand.ReleaseKnob();
		}
	}
}
