/*
 * Picks, for each hand, the nearest console input inside that hand's trigger volume, keeps it
 * highlighted, and routes press and release to it. Trigger relay components fill two lists as
 * colliders enter and leave. Update rescans a hand's list only while that hand is in the Normal
 * state, and sets the hand's point pose from the chosen input's type. Press and release act on
 * whichever input was last chosen. A lock event from the simulator manager stops Update from
 * re-highlighting.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Beldetra.CockpitSimulator
{
	public class ControlManager : CockpitSimulatorMono
	{
	
		public HandMovement LeftHand;
		public HandMovement RightHand;

		/// <summary>
		/// Current pick per hand, kept between frames so that a hand in another state still presses
		/// and releases the same input.
		/// </summary>
		private ConsoleInputAbstract _leftHandHighlightedInput;
		private ConsoleInputAbstract _rightHandHighlightedInput;
		private readonly List<ConsoleInputAbstract> leftHandObjs = new List<ConsoleInputAbstract>();
		private readonly List<ConsoleInputAbstract> rightHandObjs = new List<ConsoleInputAbstract>();
		private bool controlsLocked = false;

		protected override void OnStart()
		{
			// Subscribed once at start; nothing in this class clears the flag it sets.
			CockpitSimulatorManager.OnLockControls += LockControls;
		}

		void LockControls()
		{
			controlsLocked = true;
		}

		public void LeftHandTriggerEnter(Collider collider)
		{
			// Colliders without a ConsoleInputAbstract are ignored.
			var input = collider.gameObject.GetComponent<ConsoleInputAbstract>();
			if (input)
			{
				leftHandObjs.Add(input);
			}
		}

		public void LeftHandTriggerLeave(Collider collider)
		{
			var input = collider.gameObject.GetComponent<ConsoleInputAbstract>();
			if (input)
			{
				leftHandObjs.Remove(input);
			}
		}

		public void RightHandTriggerEnter(Collider collider)
		{
			var input = collider.gameObject.GetComponent<ConsoleInputAbstract>();
			if (input)
			{
				rightHandObjs.Add(input);
			}
		}

		public void RightHandTriggerLeave(Collider collider)
		{
			var input = collider.gameObject.GetComponent<ConsoleInputAbstract>();
			if (input)
			{
				rightHandObjs.Remove(input);
			}
		}

		void Update()
		{

			// Selection is frozen while the hand is in any other state, such as HoldingKnob or
			// Throttle, so the pick stays on the control being used.
			if (LeftHand.State == HandMovementStates.Normal)
			{
				_leftHandHighlightedInput = SetHighlightedInput(leftHandObjs, _leftHandHighlightedInput, LeftHand.FingerPosition.transform);
				// SetHighlightedInput already highlights a newly picked input. This re-highlights
				// a pick whose highlight was cleared elsewhere, such as by Knob or Switch calling
				// Unhighlight on interact, unless controls are locked.
				if (_leftHandHighlightedInput != null && !_leftHandHighlightedInput.highlighted && !controlsLocked)
				{
					_leftHandHighlightedInput.Highlight();
				}
			}

			if (RightHand.State == HandMovementStates.Normal)
			{
				_rightHandHighlightedInput = SetHighlightedInput(rightHandObjs, _rightHandHighlightedInput, RightHand.FingerPosition.transform);
				if (_rightHandHighlightedInput != null && !_rightHandHighlightedInput.highlighted && !controlsLocked)
				{
					_rightHandHighlightedInput.Highlight();
				}
			}

			// The hand points only at Point-type inputs; with no pick, or any other type, Point is
			// set to false every frame.
			if (_leftHandHighlightedInput != null)
			{
				if (_leftHandHighlightedInput.Type == InputType.Point)
				{
					LeftHand.Point = true;
				}
				else
				{
					LeftHand.Point = false;
				}
			}
			else
			{
				LeftHand.Point = false;
			}

			if (_rightHandHighlightedInput != null)
			{
				if (_rightHandHighlightedInput.Type == InputType.Point)
				{
					RightHand.Point = true;
				}
				else
				{
					RightHand.Point = false;
				}
			}
			else
			{
				RightHand.Point = false;
			}
		}

		/// <summary>
		/// Returns the input in objs nearest the hand, swapping highlights as it goes. If the
		/// current pick is still in the list, its distance is the one to beat, so another input
		/// must be strictly closer: current at 0.30 and another at 0.20 switches, while a tie keeps
		/// the current pick. If the pick has left the list, the bound starts at float.MaxValue and
		/// the nearest input wins.
		/// </summary>
		ConsoleInputAbstract SetHighlightedInput(List<ConsoleInputAbstract> objs, ConsoleInputAbstract highlightedInput, Transform hand)
		{
			if (objs.Count > 0)
			{
				var distance = highlightedInput != null && objs.Contains(highlightedInput) ? Vector3.Distance(highlightedInput.transform.position, hand.position) : float.MaxValue;
				foreach (var input in objs)
				{
					var distance2 = Vector3.Distance(input.transform.position, hand.position);
					if (distance2 < distance)
					{
						distance = distance2;
						if (highlightedInput != null)
						{
							highlightedInput.Unhighlight();
						}
						highlightedInput = input;
						highlightedInput.Highlight();
					}
				}
			}
			else
			{
				// An empty list clears the pick and removes its highlight.
				if (highlightedInput != null)
				{
					highlightedInput.Unhighlight();
					highlightedInput = null;
				}
			}
			return highlightedInput;
		}

		public void OnLeftHandPress()
		{
			// Any press ends the tutorial, even with nothing picked; Unity's bool conversion also
			// skips a destroyed input.
			CockpitSimulatorManager.DisableTutorial();
			if (_leftHandHighlightedInput)
			{
				_leftHandHighlightedInput.OnInteract(LeftHand);
			}
		}

		public void OnRightHandPress()
		{
			CockpitSimulatorManager.DisableTutorial();
			if (_rightHandHighlightedInput)
			{
				_rightHandHighlightedInput.OnInteract(RightHand);
			}
		}

		public void OnLeftHandRelease()
		{
			// Release targets the current pick, not a separately stored pressed input.
			if (_leftHandHighlightedInput)
			{
				_leftHandHighlightedInput.OnStopInteract(LeftHand);
			}
		}

		public void OnRightHandRelease()
		{
			if (_rightHandHighlightedInput)
			{
				_rightHandHighlightedInput.OnStopInteract(RightHand);
			}
		}
	}
}
