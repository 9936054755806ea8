/*
 * Binds gamepad sticks and action buttons to the two HandMovement components when the injected
 * input type is the Xbox controller, and does nothing for any other input type. The left stick
 * feeds LeftHand and the auxiliary axes feed RightHand through ControlHandAxisMap. The left and
 * right action buttons go through ControlHandInteract. The private handlers keep minigameCam's
 * per-hand moving flags in step with stick and button activity, and pass button presses and
 * releases on to controlManager. ConstructMap needs TheInputType injected before it runs;
 * MiniGameInit calls it from its own start.
 */
using Calratec.InputManager.Model;

using Beldetra.Common;

using strange.extensions.mediation.impl;

using UnityEngine;

namespace Beldetra.CockpitSimulator
{
    public class CockpitControlInputMap : View
    {
        [Inject]
        public IInputTypeModel TheInputType { get; set; }

        public HandMovement LeftHand, RightHand;
        public CSCameraManager minigameCam;
        public ControlManager controlManager;

        public void ConstructMap()
        {
            if (TheInputType.InputType == Calratec.InputManager.Model.InputType.XBoxController)
            {
                ControlHandAxisMap leftHandMovmentMap = new ControlHandAxisMap(LeftHand, Inputs.MOVE_X_AXIS, Inputs.MOVE_Y_AXIS);
                // += keeps the Hand.Input forwarding that the ControlHandAxisMap constructor put
                // in OnStay and adds the camera flag to it, while OnExit is replaced outright.
                leftHandMovmentMap.OnStay += LeftHandMoving;
                leftHandMovmentMap.OnExit = LeftHandStop;

                ControlHandAxisMap rightHandMovmentMap = new ControlHandAxisMap(RightHand, Inputs.AUXILLIARYMOVE_X_AXIS, Inputs.AUXILLIARYMOVE_Y_AXIS);
                // The right stick raises its camera flag on OnEnter rather than every frame, and
                // its OnStay keeps only the constructor's Hand.Input forwarding.
                rightHandMovmentMap.OnEnter = RightHandMoving;
                rightHandMovmentMap.OnExit = RightHandStop;

                ControlHandInteract leftHandInteract = new ControlHandInteract(LeftHand, LeftHandInteract, LeftHandRelease, Inputs.LEFT_ACTION);
                ControlHandInteract rightHandInteract = new ControlHandInteract(RightHand, RightHandInteract, RightHandRelease, Inputs.RIGHT_ACTION);
            }
        }

        void LeftHandInteract()
        {
            minigameCam.LeftHandMoving = true;
            controlManager.OnLeftHandPress();
        }

        void RightHandInteract()
        {
            minigameCam.RightHandMoving = true;
            controlManager.OnRightHandPress();
        }

        void LeftHandRelease()
        {
            minigameCam.LeftHandMoving = false;
            controlManager.OnLeftHandRelease();
        }

        void RightHandRelease()
        {
            minigameCam.RightHandMoving = false;
            controlManager.OnRightHandRelease();
        }

        void LeftHandMoving(Vector2 joypad)
        {
            minigameCam.LeftHandMoving = true;
        }

        void RightHandMoving(Vector2 joypad)
        {
            minigameCam.RightHandMoving = true;
        }

        void LeftHandStop(Vector2 joypad)
        {
            minigameCam.LeftHandMoving = false;
        }

        void RightHandStop(Vector2 joypad)
        {
            minigameCam.RightHandMoving = false;
        }
    }
}
