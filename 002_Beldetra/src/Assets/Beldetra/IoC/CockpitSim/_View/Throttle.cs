/*
 * Simulates a ship throttle. The lever's X rotation sets a thrust, a quadratic drag on the
 * star-scroll speed opposes it, and their difference changes that speed each physics step; the
 * result also drives g-force, camera shake, engine sound, fuel-pod drift and warning dialogue. The
 * lever moves only while held, through Move, which ThrottleMediator feeds from both the cockpit
 * Move input and the ThrottleMove signal dispatched by ThrottleVirtualStickMediator. Pausing
 * freezes the star scroll and skips the simulation, and ThrottleVirtualStickView stops blocking
 * raycasts while paused.
 */
using UnityEngine;
using Calratec.InputManager.GUI.VirtualStick;
using Calratec.InputManager;
using Calratec.DialogueTrees;
using Assets.Beldetra.IoC.CockpitSim.Cinema;
using strange.extensions.mediation.impl;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
    public class Throttle : InteractableView
    {


        public DTOwner TooFast;
        public DTOwner KeepItSteady;


        public CamGForce gForce;

		public Transform pivot;

		public ParalexBackground stars;
		public float minStarScrollSpeed;
		public float maxStarScrollSpeed;
        /// <summary>
        /// Equals drag at the slowest scroll speed, so the lever at its minimum settles the stars
        /// at minStarScrollSpeed; with minStarScrollSpeed 1 this is 0.3.
        /// </summary>
        private float minForce
        {
            get { return Mathf.Pow(minStarScrollSpeed, 2) * dragCoefficient; }
        }

        /// <summary>
        /// Likewise balances drag at maxStarScrollSpeed, e.g. 3 squared times 0.3 = 2.7.
        /// </summary>
        private float maxForce
        {
            get { return Mathf.Pow(maxStarScrollSpeed, 2) * dragCoefficient; }
        }

        public Transform ReleasePosition;

		public AudioSource engineAudio;

		// these are rotation angles - will be checked against transform rotation
		public float min;
		public float max;

		public CockpitSimCameraShake cameraShake;

		private float thrust = 0.0f;
        private const float dragCoefficient = 0.3f;
        private float dragForce = 0.0f;
		private float overallForce = 0.0f;
		public float acceleration = 0.0f;
        /// <summary>
        /// acceleration is already multiplied by deltaTime, so this limits the change per step;
        /// beyond it in either direction a warning dialogue starts.
        /// </summary>
        const float WARNING_THRESHOLD = 0.004f;
        private float _rateOfAccelerationChange;
        [Range(0.1f, 2f)]
        public float handSpeed;

        public global::Beldetra.CockpitSimulator.Debris FuelPods;

        /// <summary>
        /// Set by InteractDown and cleared by InteractUp; Move ignores input unless it is set.
        /// </summary>
        private bool held;

        private float lastStarScrollSpeed;

        protected override void OnStart()
        {

            base.OnStart();

        }



        public override CockpitObjType Type
        {
            get { return CockpitObjType.Throttle; }
        }

        public override void InteractDown()
        {
            base.InteractDown();
            held = true;
			Unhighlight();
		}

        public override void InteractUp()
        {
            base.InteractDown();
            held = false;
        }

        void Start()
        {
			float xRotation = GetAngleBetweenPositiveAndNegative180(transform.rotation.eulerAngles.x);
            thrust = minForce + GetNormalizedAngle(xRotation) * (maxForce - minForce);
			acceleration = 0.0f;
		    // Starts the stars at sqrt(thrust / drag coefficient), where drag equals thrust, so
		    // there is no initial acceleration. With thrusts 0.3 to 2.7 and the lever halfway,
		    // thrust is 1.5 and the speed sqrt(5), about 2.24.
		    stars.uvAnimationRate.y = Mathf.Sqrt(thrust / dragCoefficient);
        }

        void FixedUpdate()
        {
            // Skipping while paused matters because OnPause zeroes the scroll speed, and running
            // on would accelerate the stars from zero.
            if (paused) return;

			float xRotation = GetAngleBetweenPositiveAndNegative180(transform.rotation.eulerAngles.x);

            thrust = minForce + GetNormalizedAngle(xRotation) * (maxForce - minForce);

            dragForce = Mathf.Pow(stars.uvAnimationRate.y, 2) * dragCoefficient;

			// Positive while thrust exceeds drag, so the stars speed up until speed squared times
			// 0.3 equals thrust.
			overallForce = (thrust - dragForce);

            _rateOfAccelerationChange = acceleration;

            acceleration = (overallForce * Time.deltaTime);

            _rateOfAccelerationChange -= acceleration;

            stars.uvAnimationRate.y += acceleration;

            gForce.GForce = acceleration;

			cameraShake.JetForce = GetNormalizedThrust(thrust);

			// Normalised thrust from 0 to 1 gives a pitch from 0.8 to 1.3 and a volume of at least
			// 0.2.
			engineAudio.pitch = 0.8f + (GetNormalizedThrust(thrust) / 2);
			engineAudio.volume = Mathf.Clamp(GetNormalizedThrust(thrust), 0.2f, 1f);

            if (FuelPods != null && FuelPods.hasBeenLaunched)
            {
                // The force runs along world -Z while net force is positive and +Z while it is
                // negative, scaled by its size.
                FuelPods.GetComponent<Rigidbody>().AddForce(Vector3.forward * overallForce * -10f);
            }


            if (Mathf.Abs(acceleration) > WARNING_THRESHOLD)
            {
                if (acceleration > 0.0)
                {
                    // A new line starts only when neither dialogue is running, so they never
                    // overlap; speeding up plays TooFast and slowing down KeepItSteady.
                    if (!TooFast.isRunning
                     && !KeepItSteady.isRunning) 
                        TooFast.Play();
                }
                else 
                {
                    // Play Jazz - "keep it steady. We don't want stars spinning all around!"
                    if (!TooFast.isRunning
                     && !KeepItSteady.isRunning) 
                        KeepItSteady.Play();
                }
            }

        }

        public void Move(Vector2 joypad)
        {
            if (paused) return;

			if (held)
			{
				// get current angle
				// get min angle
				// get max angle
				// if current angle > max and force is positive then angle = max
				// if current angle < min and force is negative then angle = min

				// handle -90 < 270 situation
				float rotation;

			   rotation = GetAngleBetweenPositiveAndNegative180(transform.rotation.eulerAngles.x);

				float minAngle = GetAngleBetweenPositiveAndNegative180(min);
				float maxAngle = GetAngleBetweenPositiveAndNegative180(max);


				// Each call turns the lever by joypad.y times handSpeed degrees and stops exactly
				// at the limit: at 29 degrees with max 30, y 1 and handSpeed 2, the step of 2
				// would overshoot, so it turns by 1.
				if (joypad.y < 0.0f && rotation > minAngle)
				{
                    if (rotation + (joypad.y * handSpeed) < minAngle)
                    {
                        transform.Rotate(minAngle - rotation, 0.0f, 0.0f);

					}
					else
                        transform.Rotate(joypad.y * handSpeed, 0.0f, 0.0f);

				}
				else if (joypad.y > 0.0f && rotation < maxAngle)
				{

                    if (rotation + (joypad.y * handSpeed) > maxAngle)
                    {
                        transform.Rotate(maxAngle - rotation, 0.0f, 0.0f);
                    }
					else
                        transform.Rotate(joypad.y * handSpeed, 0.0f, 0.0f);
				}

			}
		}

		private float GetAngleBetweenPositiveAndNegative180(float rotation)
		{
			float newAngle = rotation;

			// Unity reports Euler angles from 0 to 360, so 350 becomes -10 while 180 and below
			// stay as they are; limits such as -30 and 30 then compare correctly.
			if (newAngle > 180)
				newAngle -= 360;

			return newAngle;
		}

        /// <summary>
        /// Angle of rotation expressed on a scale of 0f to 1f (0 to 100%)
        /// </summary>
        /// <returns>The normalised angle.</returns>
        /// <param name="rotation">Rotation.</param>
        private float GetNormalizedAngle(float rotation)
        {
            float minAngle = GetAngleBetweenPositiveAndNegative180(min);
            float maxAngle = GetAngleBetweenPositiveAndNegative180(max);

            float angleRange = maxAngle - minAngle;
            
            // Maps minAngle to 0 and maxAngle to 1; with -30 and 30, a rotation of 0 gives 0.5.
            // Only results below 0 are clamped.
            float ourAngle = (rotation - minAngle) / angleRange;
            
            if (ourAngle < 0) ourAngle = 0;
            
            return ourAngle; 
        }

        /// <summary>
        /// Thrust expressed on a scale of 0f to 1f (0 to 100%)
        /// </summary>
        /// <returns>The normalised thrust.</returns>
        /// <param name="thrust">Thrust.</param>
        private float GetNormalizedThrust(float thrust)
        {
            float forceRange = maxForce - minForce;

            // Inverts the thrust formula, returning the same 0 to 1 fraction that produced thrust.
            float normalisedThrust = (thrust - minForce) / forceRange;

            return normalisedThrust; 
        }

        public override void OnPause()
        {
            base.OnPause();
            lastStarScrollSpeed = stars.uvAnimationRate.y;
            stars.uvAnimationRate.y = 0;
        }

        public override void OnResume()
        {
            base.OnResume();
            stars.uvAnimationRate.y = lastStarScrollSpeed;
        }
    }

    public class ThrottleMediator : Mediator
    {
        [Inject]
        public Throttle view { get; set; }

		[Inject]
		public ThrottleMove throttleMoveSignal { get; set; }

		[Inject]
		public CockpitSimInputSignals inputSignals { get; set; }

        public override void OnRegister()
        {
			inputSignals.Move.OnStay.AddListener (OnMove);
            throttleMoveSignal.AddListener(OnMove);
        }

        private void OnMove(ITwoAxisControl control)
        {
			view.Move(control.Value);
        }
    }

    public class ThrottleVirtualStickMediator : VirtualStickMediator
    {
        [Inject]
        public ThrottleMove moveSignal { get; set; }


        protected override void OnJoystickMove(ITwoAxisControl control)
        {
            moveSignal.Dispatch(control);
        }
    }

    public class ThrottleVirtualStickView : VirtualStickView
    {
        private SignalHandler theSignalHandler;

        [Inject]
        public Calratec.Scripts.PauseGame pauseSignal { get; set; }

        [Inject]
        public Calratec.Scripts.UnpauseGame unpauseSignal { get; set; }

        [PostConstruct]
        public void OnConstructThrottle()
        {
            theSignalHandler = new SignalHandler();

            theSignalHandler.AddActionToSignal(OnPause, pauseSignal);
            theSignalHandler.AddActionToSignal(OnResume, unpauseSignal);
        }

        public override bool BlocksRaycasts
        {
            get { return false; }
        }

        public void OnPause()
        {
            // While paused, the stick's canvas group lets raycasts through; OnResume makes it
            // block them again.
            GetComponent<CanvasGroup>().blocksRaycasts = false;
        }

        public void OnResume()
        {
            GetComponent<CanvasGroup>().blocksRaycasts = true;   
        }

    }

}
