/*
 * Adapts generic joypad axes and buttons to a HandMovement. An axis pair passes its vector to
 * HandMovement.Input on each OnStay, and a button runs press and release actions supplied by the
 * caller.
 */
using Beldetra.Common;

using System;

using UnityEngine;

namespace Beldetra.CockpitSimulator
{
    public class ControlHandAxisMap : InputJoypad
    {
        protected HandMovement Hand;

        public ControlHandAxisMap(HandMovement hand, Inputs xAxisName, Inputs yAxisName) : base(xAxisName, yAxisName)
        {
            Hand = hand;
            OnStay = OnStayMethod;
        }

        private void OnStayMethod(Vector2 joypad)
        {
            Hand.Input(joypad);
        }
    }

    public class ControlHandInteract : InputButton
    {
        HandMovement Hand;
        private Action OnInteract;
        private Action OnRelease;

        public ControlHandInteract(HandMovement hand, Action onInteract, Action onRelease, Inputs button) : base(button)
        {
            Hand = hand;
            OnInteract = onInteract;
            OnRelease = onRelease;
            OnDown += OnDownMethod;
            OnUp += OnUpMethod;
        }

        /// <summary>
        /// A press is ignored unless the hand is in the Normal state, so pressing during a reach,
        /// flick or return does nothing. A release is always passed on.
        /// </summary>
        private void OnDownMethod()
        {
            if (Hand.State == HandMovementStates.Normal)
            {
                OnInteract();
            }
        }

        private void OnUpMethod()
        {
            OnRelease();
        }
    }
}
