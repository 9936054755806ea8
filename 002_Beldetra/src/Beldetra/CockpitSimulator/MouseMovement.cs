/*
 * Handles keyboard-and-mouse hand control each frame. A ray from the main camera through the
 * cursor is tested against one plane collider per hand, and a hit steers that hand to the hit
 * point and passes left-button presses and releases to controlManager. A hand whose plane is
 * missed for more than returnWaitTime seconds is sent back to rest. A drag-based VirtualJoystick
 * feeds the left hand's held control.
 */
using Calratec.InputManager.Model;

using UnityEngine;

namespace Beldetra.CockpitSimulator
{
    public class MouseMovement : CockpitSimulatorMono
    {
        [Inject]
        public IInputTypeModel TheInputType { get; set; }

        public HandMovement leftHand, rightHand;
        public Collider LeftHandPlane, RightHandPlane;

        VirtualJoystick joystick = new VirtualJoystick(20);

        public ControlManager controlManager;

        const float returnWaitTime = 0.3f;
        float leftTime, rightTime;

        private void Update()
        {
            if (TheInputType.InputType == Calratec.InputManager.Model.InputType.KeyboardAndMouse)
            {
                joystick.Update();

                // RaycastAll returns every collider along the ray up to 1000 units, so a plane is
                // still found behind other geometry.
                Ray r = CSCameraManager.mainCamera.GetComponent<UnityEngine.Camera>().ScreenPointToRay(Input.mousePosition);

                RaycastHit[] hits = Physics.RaycastAll(r, 1000);

                bool leftHit = false;
                bool rightHit = false;

                foreach (RaycastHit hit in hits)
                {
                    // Colliders are matched by hash code. A click over a point where both planes
                    // are hit reaches both hands.
                    if (hit.collider.GetHashCode() == LeftHandPlane.GetHashCode())
                    {
                        leftHit = true;

                        CSCameraManager.LeftHandMoving = true;

                        leftHand.MousePosition(hit.point);

                        leftTime = 0;

                        if (Input.GetMouseButtonDown(0))
                        {
                            controlManager.OnLeftHandPress();
                        }

                        if (Input.GetMouseButtonUp(0))
                        {
                            controlManager.OnLeftHandRelease();
                        }
                    }

                    if (hit.collider.GetHashCode() == RightHandPlane.GetHashCode())
                    {
                        rightHit = true;

                        CSCameraManager.RightHandMoving = true;

                        rightHand.MousePosition(hit.point);

                        rightTime = 0;

                        if (Input.GetMouseButtonDown(0))
                        {
                            controlManager.OnRightHandPress();
                        }

                        if (Input.GetMouseButtonUp(0))
                        {
                            controlManager.OnRightHandRelease();
                        }
                    }
                }

                // Missed frames add up. After more than 0.3 s off the plane the hand is sent to
                // rest, and because the timer resets, the move is issued again every 0.3 s while
                // the cursor stays away, each time starting from the current position.
                if (!leftHit)
                {
                    leftTime += Time.deltaTime;
                    CSCameraManager.LeftHandMoving = false;

                    if (leftTime > returnWaitTime)
                    {
                        leftHand.MoveToResting();
                        leftTime = 0;
                    }
                }

                if (!rightHit)
                {
                    rightTime += Time.deltaTime;
                    CSCameraManager.RightHandMoving = false;

                    if (rightTime > returnWaitTime)
                    {
                        rightHand.MoveToResting();
                        rightTime = 0;
                    }
                }

                // Only the left hand's knob or throttle gets the joystick, and MoveConsoleInput
                // ignores it unless that hand holds one.
                leftHand.MoveConsoleInput(joystick.Value);
            }
        }
    }
}
