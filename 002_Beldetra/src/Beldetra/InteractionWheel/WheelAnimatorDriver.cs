/*
 * Turns wheel commands into animator parameter writes through an InteractionWheelsAnimatorParams
 * built around the given Animator. Open, close and button states are DipFlags, whose two bits map
 * to the Button and Iwheel parameters, and the selected element is written as the integer Option
 * parameter.
 */
using System;
using UnityEngine;
using Beldetra.Common;
using Calratec.Extensions;

namespace Beldetra.InteractionWheel
{
	public class WheelAnimatorDriver : AnimatorDriver, IWheelAnimatorDriver
	{
		[Flags]
		public enum DipFlags
		{
			Closed = 0,
			ButtonActive = 1,
			/// <summary>
			/// Open is the value 3, with both bits set; ButtonActive has the same value, 1, as
			/// Button.
			/// </summary>
			Open = DipFlags.Button | DipFlags.Iwheel,
			Button =  1 << 0,
			Iwheel =  1 << 1
		}

		public enum ActiveElement
		{
			Neutral,
			Up,
			Right,
			Down,
			Left
		}

		public IInteractionWheelsAnimatorParams TheInteractionWheelsAnimatorParams { get; set; }

		public WheelAnimatorDriver(Animator theAnimator)
		{
			TheAnimator = theAnimator;
			TheInteractionWheelsAnimatorParams = new InteractionWheelsAnimatorParams 
			{
				TheAnimator = theAnimator
			};
		}

		public void ToDipState(DipFlags dipFlags)
		{
			TheInteractionWheelsAnimatorParams.Iwheel = dipFlags.HasFlag(DipFlags.Iwheel);
			TheInteractionWheelsAnimatorParams.Button = dipFlags.HasFlag(DipFlags.Button);
		}

		public DipFlags GetDipState()
		{
			// Rebuilds the flags from the two booleans: Button true and Iwheel true give 1 + 2 =
			// 3, which reads back as Open.
			return (DipFlags)(Convert.ToInt32(TheInteractionWheelsAnimatorParams.Button) + (Convert.ToInt32(TheInteractionWheelsAnimatorParams.Iwheel) << 1));
		}

		public void ToOpen()
		{
			ToDipState(DipFlags.Open);
		}

		public void ToClose()
		{
			ToDipState(DipFlags.Closed);
		}

		public void ToButtonActive()
		{
			ToDipState(DipFlags.Button);
		}

		public void SetActiveElementUp()
		{
			SetActiveElement(ActiveElement.Up);
		}
		public void SetActiveElementRight()
		{
			SetActiveElement(ActiveElement.Right);
		}
		public void SetActiveElementDown()
		{
			SetActiveElement(ActiveElement.Down);
		}
		public void SetActiveElementLeft()
		{
			SetActiveElement(ActiveElement.Left);
		}

		public void SetActiveElementNeutral()
		{
			SetActiveElement(ActiveElement.Neutral);
		}

		public void SetActiveElement(ActiveElement elementNumber)
		{
			// Option receives the enum ordinal: Neutral 0, Up 1, Right 2, Down 3, Left 4.
			TheInteractionWheelsAnimatorParams.Option = (int)elementNumber;
		}
	}
}
