/*
 * Drives the player rover. Input signals become throttle and steering on a
 * RoverVehicleControllerId whose wheels are built in OnStart. The rigidbody is watched for
 * crashes, skids and getting stuck, each of which ends the minigame through the manager. Control
 * comes from a dialogue signal or from the intro coroutine. StartRoverMinigame resets the rover
 * and defers MinigameStarted to the next physics step. Engine volume follows speed and throttle.
 * When caught, most subscriptions are dropped and a short stepped sequence makes the body
 * kinematic and hands its transform to the lift animation, after which both update loops return
 * early.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Beldetra.IoC.Audio;
using Calratec;
using Calratec.DialogueTrees;
using Calratec.InputManager;
using Calratec.Scripts;
using Beldetra.Common;
using Beldetra.Rover;
using Beldetra.Story.Model;
using Beldetra.Story;
using UnityEngine;
using Beldetra.Achievements;

public class RoverMoveId : PauseableView {
    private const float MAX_BRAKE = 10000f;
    private const float MAX_RPM = 500f;
    private const float MAX_SPEED = 5000f;
    private const float MAX_TORQUE = 2000f;
    /// <summary>
    /// Steering input is scaled by MAX_TURN into _nowTurn; for example, an input of 0.5 gives 17.5.
    /// </summary>
    private const float MAX_TURN = 35f;
    /// <summary>
    /// Set as the rigidbody's mass in OnStart.
    /// </summary>
    private const float WEIGHT = 1000f;
    private float _acceleration;
    private RoverCenterOfMassId _centerOfMass;
    private float _nowBrake;
    private float _nowSpeed;
    private float _nowSpeedKMs;
    private float _nowTorque;
    private float _nowTurn;
    private Rigidbody _rigidBody;
    private float _turn;
    private Transform StartPosition;
    public AudioSource EngineSFX;
    public AudioSource ProbeLaunchSFX;
    public AudioSource BreakdownSFX;
    public AudioSource SkiddingSFX;
    public PlayRandomAudio WheelSFX;
    public GameObject[] Headlights;

    private bool MinigameStarted = false;
    /// <summary>
    /// Set by BeginMinigame and consumed in FixedUpdate, which then sets MinigameStarted. Crash and
    /// skid checks therefore start only on the following step, after velocity and _lastVelocity are
    /// zeroed.
    /// </summary>
    private bool StartMinigameNextUpdate = false;

    /// <summary>
    /// The previous step's velocity and velocity change, compared in FixedUpdate to detect sudden
    /// changes.
    /// </summary>
    private Vector3 _lastVelocity;
    private Vector3 _VelocityDiff;

    private float _engineTargetVolume;
    private float _engineVolumeDampVelocity;
    /// <summary>
    /// Game-event subscriptions and input subscriptions live in separate handlers, so input can be
    /// removed and re-added without touching the event subscriptions.
    /// </summary>
    private SignalHandler _signalHandler = new SignalHandler();
    private SignalHandler _inputHandler = new SignalHandler();
    private float _brakeVel;
    private float _turnSFX;
    private float _lasTurnSFX;
    private RoverVehicleControllerId _roverController;
    private List<RoverWheelId> _wheels = new List<RoverWheelId>();
    private bool _braking = false;

    [Inject] public RoverMiniGameNormalInputSignals NormalInputSignals { get; set; }
    [Inject] public RoverMinigameManager TheRoverMinigameManager { get; set; }
    [Inject] public RoverMinigameSignals TheRoverSignals { get; set; }
    [Inject] public DialogueSignalNodeSignals DialogueSignals { get; set; }
    [Inject] public ProgressStorySignal ProgressStorySignal { get; set; }
    [Inject] public ISceneLoader SceneLoader { get; set; }
    [Inject] public IAchievementManager AchievementManager { get; set; }

    [PostConstruct]
    public void OnConstruct() {
        // Replaces the handler created by the field initializer.
        _signalHandler = new SignalHandler();
        _signalHandler.AddActionToSignal(BeginMinigame, TheRoverSignals.StartRoverMinigame);
        _signalHandler.AddActionToSignal(EndMinigame, TheRoverSignals.StopRover);
        // The dialogue can grant control directly; GetControl does not use its callback.
        _signalHandler.AddActionToSignal<Action>(GetControl, DialogueSignals.GiveRoverControl);

        _signalHandler.AddActionToSignal(Caught, TheRoverSignals.CaughtByPierre);
        _signalHandler.AddActionToSignal(PlayBreakdownSFX, TheRoverSignals.Breakdown);
        // The end of the intro cutscene starts a timed coroutine instead of granting control at
        // once.
        _signalHandler.AddActionToSignal<System.Action>((System.Action callback) => {
            StartCoroutine(StartCutsceneFinished());
        }, DialogueSignals.EndRoverCutscene);
        StartPosition = Finder.FindId<RoverStartPositionId>().transform;
    }

    IEnumerator StartCutsceneFinished()
    {
        // Removes all input and zeroes both controller inputs, so no held stick keeps driving the
        // rover while the screen is black.
        this.SceneLoader.ShowBlackScreen();
        _inputHandler.RemoveAll ();
        _acceleration = 0f;
        _roverController.throttleInput = 0f;
        _turn = 0f;
        _roverController.steerInput = 0f;
        // Waits 1 s, plays the launch sound, then waits 4 s more before revealing the scene and
        // starting the minigame.
        yield return new WaitForSeconds (1.0f);
        ProbeLaunchSFX.Play ();
        yield return new WaitForSeconds (4.0f);
        this.SceneLoader.HideLoadingScreen();
        TheRoverSignals.StartRoverMinigame.Dispatch();
        ProgressStorySignal.Dispatch(StoryStates.StartRoverMinigame);
        // Input was removed at the start of this coroutine, so this adds it back.
        GetControl(() => {});
    }

    protected override void OnDestroy() {
        base.OnDestroy();
        if (_signalHandler != null) {
            _signalHandler.RemoveAll();
            _inputHandler.RemoveAll();
        }
    }

    void GetControl(Action callback) {
        if (NormalInputSignals != null)
        {
            // Move sets throttle only, MoveRover sets throttle and steering, and AuxilliaryMove
            // sets steering only. Holding Select brakes fully, releasing it clears the brake, and
            // releasing LeftAuxilliary switches to claw mode. Handlers are added without removing
            // earlier ones.
            _inputHandler.AddActionToSignal<ITwoAxisControl>(moveRover, NormalInputSignals.Move.OnStay);

            _inputHandler.AddActionToSignal<ITwoAxisControl>(moveRover, NormalInputSignals.MoveRover.OnStay);
            _inputHandler.AddActionToSignal<ITwoAxisControl>(turnRover, NormalInputSignals.MoveRover.OnStay);

            _inputHandler.AddActionToSignal<ITwoAxisControl>(turnRover, NormalInputSignals.AuxilliaryMove.OnStay);
            _inputHandler.AddActionToSignal(applyBreaks, NormalInputSignals.Select.OnStay);
            _inputHandler.AddActionToSignal(releaseBreak, NormalInputSignals.Select.OnUp);
            _inputHandler.AddActionToSignal(stateToClaw, NormalInputSignals.LeftAuxilliary.OnUp);
        }
    }

    private void BeginMinigame() {
        // Switches every headlight off when the minigame begins.
        foreach (var head in Headlights) {
            head.SetActive(false);
        }

        var theRigidBody = GetComponent<Rigidbody>();
        if (StartPosition != null)
        {
            theRigidBody.MovePosition(StartPosition.position);
            theRigidBody.MoveRotation(StartPosition.rotation);
        }
        theRigidBody.velocity = Vector3.zero;
        theRigidBody.angularVelocity = Vector3.zero;
        // The started flag is not set here; FixedUpdate sets it on the next physics step.
        StartMinigameNextUpdate = true;

        // Turns look IK off; Update changes it again only while the minigame has neither started
        // nor been armed.
        TheRoverSignals.SetLookIkToRover.Dispatch(false);
    }

    private void EndMinigame() {
        // killEngine zeroes throttle and leaves a 0.05 brake. Because _enginedKilled is now set,
        // the 0.5 idle-brake floor in FixedUpdate no longer applies.
        killEngine();
        EngineSFX.Stop();
        if (_signalHandler != null) {
            // Drops every subscription, including StartRoverMinigame and CaughtByPierre.
            _signalHandler.RemoveAll();
            _inputHandler.RemoveAll();
        }
        // Only steering and braking are re-added, so after the end the player can steer and brake
        // but cannot throttle.
        _inputHandler.AddActionToSignal<ITwoAxisControl>(turnRover, NormalInputSignals.AuxilliaryMove.OnStay);
        _inputHandler.AddActionToSignal(applyBreaks, NormalInputSignals.Select.OnStay);
        _inputHandler.AddActionToSignal(releaseBreak, NormalInputSignals.Select.OnUp);
    }

    [UnityMessageAttribute]
    protected override void OnStart() {
        base.OnStart();
        _wheels = GetComponentsInChildren<RoverWheelId>().ToList();
        _roverController = GetComponent<RoverVehicleControllerId>();
        var wheelSetup = Finder.FindMe<RoverWheelSetupId>();
        wheelSetup.FindWheels();
        var control = new List<Wheel>();
        // Builds one Wheel per wheel in the setup. Steering goes to index 0 and index Count/2; for
        // example, with 6 wheels those are 0 and 3, with 4 wheels 0 and 2. Every wheel drives,
        // brakes and handbrakes.
        for (var i = 0; i < wheelSetup._wheels.Count; i++) {
            var wheel = wheelSetup._wheels[i];
            var wheelController = new Wheel {
                wheelCollider = wheel._wheelCollider,
                wheelTransform = wheel.WheelDisplay.transform,
                steer = i == 0 || i == (wheelSetup._wheels.Count / 2),
                drive = true,
                brake = true,
                handbrake = true
            };
            control.Add(wheelController);
        }
        // The controller is enabled only after its wheels array is assigned.
        _roverController.wheels = control.ToArray();
        _roverController.enabled = true;

        _centerOfMass = this.FindMe<RoverCenterOfMassId>();
        _rigidBody = GetComponent<Rigidbody>();

        _rigidBody.mass = WEIGHT;
        // The marker's local position is used as the centre of mass, which is in this body's local
        // space, so the two agree when the marker is a direct child.
        _rigidBody.centerOfMass = _centerOfMass.transform.localPosition;

        // The engine starts silent; FixedUpdate raises the volume with speed and throttle.
        EngineSFX.volume = 0f;
        EngineSFX.Play();
    }

    [UnityMessageAttribute]
    public void Update() {
        // Scales the inputs every frame; _nowTurn drives the turn sound in FixedUpdate.
        _nowTurn = _turn * MAX_TURN;
        _nowTorque = _acceleration * MAX_TORQUE;
        // Steps the caught sequence once per frame after Caught has created it.
        if (CaughtSequence != null) {
            CaughtSequence.MoveNext();
        }

        // Once picked up, look-IK updates stop.
        if (pickedUp) {
            return;
        }

        // Before the minigame starts, the look IK follows the rover only while it moves faster
        // than 0.2.
        if ((!MinigameStarted && !StartMinigameNextUpdate)) {
            if (_rigidBody.velocity.magnitude > 0.2f) {
                TheRoverSignals.SetLookIkToRover.Dispatch(true);
            } else {
                TheRoverSignals.SetLookIkToRover.Dispatch(false);
            }
        }
    }

    [UnityMessageAttribute]
    void FixedUpdate() {
        if (pickedUp) {
            return;
        }

        // currVelo is the velocity lost since the last step, and veloDiff is how much that loss
        // changed. For example, driving steadily at 8 and then stopping dead gives currVelo 8 and
        // veloDiff 8, which is above 6 and counts as a crash. Both thresholds apply per physics
        // step.
        var currVelo = _lastVelocity - _rigidBody.velocity;
        var veloDiff = (currVelo - _VelocityDiff).magnitude;

        if (MinigameStarted && veloDiff > 6) {
            Crash(currVelo);
        } else if (MinigameStarted && veloDiff > 0.2f) {
            PlaySkid(veloDiff);
        }

        _VelocityDiff = currVelo;
        _lastVelocity = _rigidBody.velocity;

        _nowSpeed = _rigidBody.velocity.magnitude;
        // Multiplies by 3.6, the m/s to km/h factor.
        _nowSpeedKMs = _nowSpeed * 3.6f;

        // Target volume grows with speed and throttle. At full throttle, 15 km/h gives 0.5 and 30
        // km/h or more gives 1; zero throttle gives silence. Changes are smoothed over about 0.2
        // s.
        _engineTargetVolume = Mathf.Clamp(Mathf.Abs(_nowSpeedKMs / 30 * Mathf.Abs(_acceleration)), 0f, 1f);
        EngineSFX.volume = Mathf.SmoothDamp(EngineSFX.volume, _engineTargetVolume, ref _engineVolumeDampVelocity, 0.2f);

        // Sorts _nowTurn into left, straight and right at ±0.3, and the wheel sound plays whenever
        // that band changes. Since _nowTurn is the input times 35, an input of about 0.009 already
        // counts as turning.
        if (_nowTurn > 0.3f) {
            _turnSFX = 1f;
        } else if (_nowTurn < -0.3f) {
            _turnSFX = -1f;
        } else {
            _turnSFX = 0f;
        }

        if (_lasTurnSFX != _turnSFX) {
            WheelSFX.Play();
            _lasTurnSFX = _turnSFX;
        }

        var brakes = _nowBrake;

        // With throttle below 0.3 and the engine running, at least half brake is applied, so the
        // rover slows when the stick is released. The brake input is smoothed over about 0.1 s.
        if (Mathf.Abs(_roverController.throttleInput) < 0.3f && !_enginedKilled) {
            brakes = Mathf.Max(_nowBrake, 0.5f);
        }
        _roverController.brakeInput = Mathf.SmoothDamp(_roverController.brakeInput, brakes, ref _brakeVel, 0.1f);

        if (MinigameStarted) {
            // Passes the fixed step time, which matches this FixedUpdate call.
            TheRoverMinigameManager.RoverMoved(_nowSpeed, Time.fixedDeltaTime);
            // Smoke appears once the manager's alpha passes 0.1, that is after 1 unit of counted
            // distance, and its start-colour alpha follows that value.
            if (TheRoverMinigameManager.GetSmokeAlpha() > 0.1f)
            {
                foreach (var smoke in SmokeParticles)
                {
                    if (!smoke.gameObject.activeSelf)
                    {
                        smoke.gameObject.SetActive(true);
                    }
                    var color = smoke.startColor;
                    color = new Color(color.r, color.g, color.b, TheRoverMinigameManager.GetSmokeAlpha());
                    smoke.startColor = color;
                }
            }
            // CheckStuck runs from FixedUpdate, where Time.deltaTime returns the fixed step.
            CheckStuck();
        }

        // Finishes BeginMinigame's deferred start: zeroes motion and input, then marks the
        // minigame started for the next step's checks.
        if (StartMinigameNextUpdate && !MinigameStarted) {
            _rigidBody.velocity = Vector3.zero;
            _lastVelocity = Vector3.zero;
            _acceleration = 0;
            _turn = 0;
            MinigameStarted = StartMinigameNextUpdate;
        }
    }

    void moveRover(ITwoAxisControl axisControl) {
        var val = axisControl.Value;
        // A dead zone of 0.2 applies to the whole stick vector. Below it, throttle is zero; above
        // it, only the y axis sets throttle, and RoverMoved is dispatched on every call.
        if (val.magnitude > 0.2f) {
            TheRoverSignals.RoverMoved.Dispatch();
            _acceleration = axisControl.Value.y;
            _roverController.throttleInput = axisControl.Value.y;
        } else {
            _acceleration = 0;
            _roverController.throttleInput = 0f;
        }
    }

    void turnRover(ITwoAxisControl axisControl) {
        // Steering takes the x axis directly, with no dead zone.
        _turn = axisControl.Value.x;
        _roverController.steerInput = axisControl.Value.x;
    }

    public ParticleSystem[] SmokeParticles;

    void stateToClaw() {
        // Before the claw state is set, fake values go through the Move and AuxilliaryMove
        // handlers, and the Select hold reaches applyBreaks, setting full brake.
        NormalInputSignals.Move.OnStay.Dispatch(new FakeTwoAxisControl());
        NormalInputSignals.AuxilliaryMove.OnStay.Dispatch(new FakeTwoAxisControl());
        NormalInputSignals.Select.OnStay.Dispatch();
        NormalInputSignals.SetState.Dispatch(RoverMiniGameInputContext.RoverMiniGameStates.Claw);
    }
    bool _enginedKilled = false;

    public void releaseBreak() {
        _braking = false;
        _nowBrake = 0f;
    }

    void applyBreaks() {
        _braking = true;
        _nowBrake = 1f;
    }

    void killEngine() {
        _enginedKilled = true;
        _acceleration = 0;
        _roverController.throttleInput = 0;
        // A small brake of 0.05 remains after the engine is killed.
        _nowBrake = 0.05f;
    }

    void Crash(Vector3 impact) {
        ProgressStorySignal.Dispatch(StoryStates.RoverCrash);
        TheRoverSignals.CrashSignal.Dispatch(impact);
        TheRoverMinigameManager.EndMinigame();
    }

    /// <summary>
    /// The rover is possibly stuck after throttle has stayed above 0.3 for over 1 s while the body
    /// remains within 0.2 of where the throttle began. If it stays possibly stuck for 8 s more, the
    /// minigame ends.
    /// </summary>
    float _possibleStuckMaxTime = 1.0f;
    float _maxStuckTime = 8f;
    bool _accelerating = false;
    Vector3 _lastPosition;
    bool _possiblyStuck = false;
    float _possibleStuckTimer;
    float _stuckTimer;

    void CheckStuck() {
        if (Mathf.Abs(_roverController.throttleInput) > 0.3f) {
            if (!_accelerating) {
                _lastPosition = _rigidBody.position;
            }
            _accelerating = true;
            // Moving 0.2 or more from the start point clears both timers and the possibly-stuck
            // flag.
            if (Vector3.Distance(_lastPosition, _rigidBody.position) < 0.2f) {
                _possibleStuckTimer += Time.deltaTime;
                if (_possibleStuckTimer > _possibleStuckMaxTime) {
                    _possiblyStuck = true;
                }
            } else {
                _possiblyStuck = false;
                _possibleStuckTimer = 0;
                _stuckTimer = 0;
            }

        } else {
            // Releasing throttle resets only the first timer, so once the rover is possibly stuck
            // the 8 s keep counting.
            _accelerating = false;
            _possibleStuckTimer = 0;
        }

        // No stuck ending after the engine is killed.
        if (_possiblyStuck && !_enginedKilled) {
            _stuckTimer += Time.deltaTime;
            if (_stuckTimer > _maxStuckTime) {
                _possiblyStuck = false;
                _stuckTimer = 0;
                ProgressStorySignal.Dispatch(StoryStates.RoverStuck);
                TheRoverMinigameManager.EndMinigame();
            }
        }
    }

    void Caught() {
        // Records a story state, removes control as EndMinigame does, and creates the pickup
        // sequence that Update steps.
        ProgressStorySignal.Dispatch(StoryStates.SpotFrenchCamp);
        EndMinigame();
        CaughtSequence = CaughtSequenceCo();
    }

    System.Collections.IEnumerator CaughtSequence;
    bool pickedUp = false;

    System.Collections.IEnumerator CaughtSequenceCo() {
        // Waits about 0.2 s of frame time before the handoff.
        for (var timer = 0f; timer < 0.2f; timer += Time.deltaTime) {
            yield return null;
        }
        // Making the body kinematic stops the physics engine from moving it while the animation
        // carries it.
        GetComponent<Rigidbody>().isKinematic = true;
        TheRoverSignals.StartCaughtAnimation.Dispatch(transform);
        AchievementManager.LocateFrenchCamp();
        // From here on, Update and FixedUpdate return early.
        pickedUp = true;
    }

    void PlayBreakdownSFX() {
        BreakdownSFX.Play();
    }

    void PlaySkid(float acceleration) {
        if (!SkiddingSFX.isPlaying) {
            // Volume is the velocity change clamped to 0–0.8. Pitch is 0.9 plus a fifth of the
            // volume plus up to ±0.05 of random jitter; for example, a change of 0.5 gives about
            // 1.0. A skid sound that is already playing is not restarted.
            var volume = Mathf.Clamp(acceleration, 0f, 0.8f);
            SkiddingSFX.volume = volume;

            SkiddingSFX.pitch = 0.9f + (volume/5f) + UnityEngine.Random.Range(-0.05f, 0.05f);
            SkiddingSFX.Play();
        }

    }

    /// <summary>
    /// Pauses and resumes the four AudioSources; WheelSFX is left alone.
    /// </summary>
    public override void OnPause() {
        base.OnPause();
        EngineSFX.Pause();
        ProbeLaunchSFX.Pause();
        BreakdownSFX.Pause();
        SkiddingSFX.Pause();
    }

    public override void OnResume() {
        base.OnResume();
        EngineSFX.UnPause();
        ProbeLaunchSFX.UnPause();
        BreakdownSFX.UnPause();
        SkiddingSFX.UnPause();
    }
}
