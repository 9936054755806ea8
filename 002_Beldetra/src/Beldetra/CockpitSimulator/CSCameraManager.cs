/*
 * Singleton that picks the viewpoint the main CSCamLookAt targets each frame, and forwards shake
 * and g-force to CSCamera_GForceAndShake. LateUpdate tracks the hand movement flags with a short
 * hold timer and, unless the view is locked, chooses the left hand, right hand or midpoint view.
 * It then maps the chosen CameraPositions value onto mainCamera.Target. The Window and Aled views
 * lock the view, and LookAtWindowForTime unlocks it after a delay that shrinks as the warning
 * level rises. OnStart subscribes to the manager's WarningLevelIncreased, so
 * CockpitSimulatorManager must already have run OnAwake.
 */
using UnityEngine;
using Calratec;
using System.Collections;

namespace Beldetra.CockpitSimulator
{
    public class CSCameraManager : CockpitSimulatorMono
    {

        private static CSCameraManager _instance;

        public CSCamera_GForceAndShake _gForceObj;
        
        public float GForce
        {
            get { return _gForceObj.GForce; }
            set { _gForceObj.GForce = value; }
        }
        float shipSpeed;

        public float ShipSpeed
        {
            // Maps speed v to (v + 2) / 3, so the effect changes at a third of the rate: speed 1
            // gives 1 and speed 4 gives 2.
            set { _gForceObj.ShipSpeed = (value + 2) / 3; }
        }        

        /// <summary>
        /// Seconds the view keeps following a hand after that hand stops moving.
        /// </summary>
        const float KEEP_LOOKAT_TIME = .3f;


        public static CSCameraManager Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Last warning value seen. It starts at 0.8, so the PanicLevelIncreased(1) call in OnStart
        /// adds (1 - 0.8) * 5 = 1 of shake.
        /// </summary>
        float panicShakeLevel = .8f;

        public void PanicLevelIncreased(float newValue)
        {
            // Shake changes by the rise since the last value times shakeMultiplier, so going from
            // 1.2 to 1.35 adds 0.75 and a lower value would subtract.
            _gForceObj.AddCameraShake((newValue - panicShakeLevel) * shakeMultiplier);
            panicShakeLevel = newValue;            
        }

        public CSCamLookAt mainCamera;

        public bool LeftHandMoving;
        public bool RightHandMoving;
        private bool LookingAtLeftHand;
        private float LookAtLeftHandTimer;
        
        private bool LookingAtRigtHand;
        private float LookAtRightHandTimer;
        
        public CameraPositions position;

        public CSCCameraPosition Window;
        public CSCCameraPosition Throttle;
        public CSCCameraPosition Aled;
        public CSCCameraPosition HandMidPoint;
        public CSCCameraPosition LeftHand;
        public CSCCameraPosition RightHand;

        private const float NORMAL_WINDOW_LOOKAT_TIME = 3f;
        private const float DANGER_WINDOW_LOOKAT_TIME = 2.5f;
        private const float CRITICAL_WINDOW_LOOKAT_TIME = 2f;

        /// <summary>
        /// The manager holds back the end of the minigame while the camera shows the window.
        /// </summary>
        public bool AllowMinigameEnd
        {
            get { return !position.Equals(CameraPositions.Window); }
        }

        /// <summary>
        /// Minimum distance between the left hand and the midpoint target for a single-hand view;
        /// when the hands are closer, the midpoint view is used instead.
        /// </summary>
        private const float HAND_LOOKAT_THRESHHOLD = 0.6f;

        public bool ThrottleHeld;

        protected override void OnAwake()
        {
            base.OnAwake();
            _instance = this;
        }

        protected override void OnStart()
        {
            CockpitSimulatorManager.WarningLevelIncreased += PanicLevelIncreased;

            // Turns the camera to face the Aled target at once, before the targeted view takes
            // over.
            mainCamera.transform.LookAt(Aled.Target);

            // lockView stays true until LookAtHandMidPoint or a window timer clears it, so hand
            // movement does not move the view before then.
            LookAtAled();

            PanicLevelIncreased(1);
        }

        private bool lockView = false;
        private float currentTime = 0f;
        private bool paused;

        void LateUpdate()
        {
            // While paused, neither the hand tracking nor the target update runs.
            if(paused)
                return;


            if (!lockView)
            {
                //left
                if (LeftHandMoving)
                {
                    LookingAtLeftHand = true;
                    LookAtLeftHandTimer = KEEP_LOOKAT_TIME;
                }
                else
                {
                    // A hand still counts as watched for KEEP_LOOKAT_TIME after it stops; the flag
                    // clears on the first frame the timer is at or below zero.
                    if (LookAtLeftHandTimer > 0)
                    {
                        LookAtLeftHandTimer -= Time.deltaTime;
                    }
                    else
                    {
                        LookingAtLeftHand = false;
                    }
                }

                //right
                if (RightHandMoving)
                {
                    LookingAtRigtHand = true;
                    LookAtRightHandTimer = KEEP_LOOKAT_TIME;
                }
                else
                {
                    if (LookAtRightHandTimer > 0)
                    {
                        LookAtRightHandTimer -= Time.deltaTime;
                    }
                    else
                    {
                        LookingAtRigtHand = false;
                    }
                }
                
                
                // This single left-hand-to-midpoint distance gates both single-hand views below.
                var handDistance = Vector3.Distance(LeftHand.Target.position, HandMidPoint.Target.position);

                // If only the left hand moves while the throttle is held, the midpoint view is
                // used; HandMidPoint then sits between the right hand and the throttle look-at
                // point.
                if (LookingAtLeftHand & !LookingAtRigtHand && handDistance > HAND_LOOKAT_THRESHHOLD)
                {
                    if (!ThrottleHeld)
                    {
                        LookAtLeftHand();
                    }
                    else
                    {
                        LookAtHandMidPoint();
                    }
                    
                }
                else if (!LookingAtLeftHand && LookingAtRigtHand && handDistance > HAND_LOOKAT_THRESHHOLD)
                {
                    LookAtRightHand();
                }
                else if (LookingAtLeftHand || LookingAtRigtHand)
                {
                    // Both hands active, or hands too close together, gives the midpoint view.
                    LookAtHandMidPoint();
                }
            }
            
            // Runs even while the view is locked, so positions set by LookAtWindow or LookAtAled
            // still take effect.
            UpdateCamPosition();
        }

        private void UpdateCamPosition()
        {
            switch (position)
            {
                case CameraPositions.Window:
                    mainCamera.Target = Window;
                    break;
                case CameraPositions.Aled:
                    mainCamera.Target = Aled;
                    break;
                case CameraPositions.HandMidPoint:
                    mainCamera.Target = HandMidPoint;
                    break;
                case CameraPositions.LeftHand:
                    mainCamera.Target = LeftHand;
                    break;
                case CameraPositions.RightHand:
                    mainCamera.Target = RightHand;
                    break;
            }
        }

        public void DoCameraShake(float amount, float time)
        {
            _gForceObj.AddCameraShake(amount, time);
        }


        public void SetSpeedMultiplier(float speed)
        {
            mainCamera.speedMultiplier = speed;
        }

        void SetSpeedMultiplier()
        {
            mainCamera.speedMultiplier = CockpitSimulatorManager.WarningValue;
        }


        /// <summary>
        /// Locks the window view and starts a timed unlock: 3 s at Normal, 2.5 s at Danger and 2 s
        /// at Critial. Any other level locks the view with no unlock.
        /// </summary>
        public void LookAtWindowForTime()
        {            
            lockView = true;
            position = CameraPositions.Window;

            if (CockpitSimulatorManager.WarningLevel == WarningLevel.Normal)
            {
                StartCoroutine(RegainFocusAfterTime(NORMAL_WINDOW_LOOKAT_TIME));
            }
            else if (CockpitSimulatorManager.WarningLevel == Beldetra.CockpitSimulator.WarningLevel.Danger)
            {
                StartCoroutine(RegainFocusAfterTime(DANGER_WINDOW_LOOKAT_TIME));
            }
            else if (CockpitSimulatorManager.WarningLevel == Beldetra.CockpitSimulator.WarningLevel.Critial)
            {
                StartCoroutine(RegainFocusAfterTime(CRITICAL_WINDOW_LOOKAT_TIME));
            }
        }

        public void LookAtWindow()
        {            
            lockView = true;
            position = CameraPositions.Window;
        }

        /// <summary>
        /// currentTime is a field shared by every running copy of this coroutine, and it is reset
        /// to 0 when the wait ends.
        /// </summary>
        IEnumerator RegainFocusAfterTime(float waitTime)
        {
            while (currentTime < waitTime)
            {
                currentTime += Time.deltaTime;
                yield return new WaitForEndOfFrame();
            }

            currentTime = 0f;
            // This only clears the lock. position stays Window, and AllowMinigameEnd stays false,
            // until LateUpdate picks a hand view.
            lockView = false;
        }

        

        public void LookAtAled()
        {
            position = CameraPositions.Aled;
            lockView = true;
        }

        public void LookAtHandMidPoint()
        {
            position = CameraPositions.HandMidPoint;
            lockView = false;
        }

        public void LookAtLeftHand()
        {
            position = CameraPositions.LeftHand;
        }

        public void LookAtRightHand()
        {
            position = CameraPositions.RightHand;
        }

        void OnPause()
        {
            paused = true;
        }

        void OnResume()
        {
            paused = false;
        }

        /// <summary>
        /// Scales warning-value changes into shake amount in PanicLevelIncreased.
        /// </summary>
        float shakeMultiplier = 5f;



    }
}
