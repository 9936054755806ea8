/*
 * Runs the treadmill button-mashing game. Alternating presses build a running strength that decays
 * each frame, and curves map that strength to the player's pedalling speed; faster running raises
 * fatigue. Entering the treadmill player state starts a session. The treadmill Exit signal, also
 * sent here on full fatigue, runs Stop. The dismount animation's start runs Exit, which reports
 * exercise time and halts the belt.
 */
using Beldetra.Achievements;
using Beldetra.Player.Move;
using Beldetra.Refactored;
using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;

public class TreadmillMinigame : strange.extensions.mediation.impl.View
{
    [Inject]
    public TreadmillSignals TheTreadmillSignals { get; set; }
    
    [Inject]
    public PlayerSignals ThePlayerSignals { get; set; }
    
    [Inject]
    public PlayerStateSignals ThePlayerStateSignals { get; set; }
    
    [Inject]
    public IPlayerMoveMono Player { get; set; }
    
    [Inject]
    public IStoryManager StoryManager { get; set; }
    
    [Inject]
    public ProgressStorySignal ProgressStory { get; set; }
    
    [Inject]
    public IAchievementManager AchievementManager { get; set; }
    
    public AnimationCurve DecayRateToSpeed;
    public AnimationCurve LessThanWalkingSpeed;
    public AnimationCurve MoreThanWalkingSpeed;
    public SFXView TreadmillBeltSFX;
    public TreadmillBelt Belt;
    
    private float _timeSpent;

    public float Speed
    {
        get { return Player.TheAnimatorParams.Pedalling; }
        set { Player.TheAnimatorParams.Pedalling = value; }
    }

    public float Fatigue
    {
        get { return Player.TheAnimatorParams.Fatigue; }
        set { Player.TheAnimatorParams.Fatigue = value; }
    }
    
    public AnimationCurve FatigueCurve;

    private SignalHandler theSignalHandler;
    
    private bool _running;  
    private bool _stopping; 

    private float _runningStrength;
    private float _runningVel;
    public float RunningPaceRateOfChange;

    public float TargetBPM;
    
    private float _runningBuildUpRate;
    private float _runningDecayRate;
    private const float _walkingSpeed = 0.5f;
    private const float _walkingRange = 0.2f;

    public float FatigueTime;
    public float PreFatigueTime;

    private float _fatigueBuildUp;
    private float _targetFatigue;
    private Foot nextFoot = Foot.Right;

    private bool useSelect = true;
    private bool useExamine = true;
    
	[PostConstruct]
	public void OnInit()
	{
		theSignalHandler = new SignalHandler();

		theSignalHandler.AddActionToSignal(RunRight, TheTreadmillSignals.Select.OnDown);
		theSignalHandler.AddActionToSignal(RunLeft, TheTreadmillSignals.Examine.OnDown);
		theSignalHandler.AddActionToSignal(Enter, ThePlayerStateSignals.Treadmill.OnEnter);
		theSignalHandler.AddActionToSignal(Exit, Player.theTestPlayer.TheAnimatorSignals.Treadmill_TreadmillDismount.OnEnter);
		theSignalHandler.AddActionToSignal(Stop, TheTreadmillSignals.Exit);

		// With RunningPaceRateOfChange 1 and TargetBPM 120, a press adds 0.5. Decay is 1 per
		// second times RunMulti, so at a multiplier of 1, two presses a second hold strength
		// steady.
		_runningBuildUpRate = 1 * RunningPaceRateOfChange / (TargetBPM / 60);
		_runningDecayRate = RunningPaceRateOfChange;
	}
	
	protected override void OnDestroy()
	{
		base.OnDestroy();
		if (theSignalHandler != null)
		{
			theSignalHandler.RemoveAll();
		}
	}

	public void Enter()
	{
		// The first press to count must be Select, since its handler RunRight needs useExamine;
		// after that the two buttons must alternate.
		useSelect = false;
		useExamine = true;
		_timeSpent = 0;
		Speed = 0;
		_runningVel = 0;
		_runningStrength = 0;
		_fatigueBuildUp = 0;
		// An already tired player skips half the pre-fatigue delay, so fatigue starts rising
		// sooner.
		if (Fatigue > 0.1f)
			_fatigueBuildUp = PreFatigueTime / 2;

		_targetFatigue = Fatigue;

		_running = true;
		_stopping = false;
		
		TreadmillBeltSFX.Play();
	}

	public void Exit()
	{
		SendExerciseEvent();
		_running = false;
		TreadmillBeltSFX.Stop(2);
	}
	
	public void Stop()
	{
		// Stop only blocks new presses and clears the animator flag; the belt keeps decaying until
		// the dismount animation calls Exit.
		_stopping = true;
		Player.TheAnimatorParams.Treadmill = false;
		ThePlayerSignals.ExitTreadmill.Dispatch();
		ThePlayerSignals.SetState.Dispatch(PlayerState.BlockingInteractionWheelAndInventory);
	}

	void SendExerciseEvent()
	{
		AchievementManager.FinishExercise(_timeSpent);
		_timeSpent = 0;
	}

	void RunLeft()
	{
		if (useSelect)
		{
			useSelect = false;
			useExamine = true;
			Run();
		}
		TheTreadmillSignals.RunButtonPressed.Dispatch(Foot.Left);
	}
	
	void RunRight()
	{
		if (useExamine)
		{
			useExamine = false;
			useSelect = true;
			Run();
		}
		TheTreadmillSignals.RunButtonPressed.Dispatch(Foot.Right);
	}
	
	public void Run()
	{
		if (!_stopping)
		{
			// Strength is capped at the current speed plus two presses' worth, so mashing cannot
			// jump far ahead of the visible pace.
			_runningStrength = Mathf.Clamp(_runningStrength + _runningBuildUpRate, 0, Speed + (_runningBuildUpRate * 2));
		}
	}

	void Update()
	{
		if (_running)
		{
			_runningStrength = Mathf.Clamp(_runningStrength-(_runningDecayRate*RunMulti)*Time.deltaTime, 0, 2);

			var speed = _runningStrength;

			// Strength between 0.3 and 0.7 maps to walking speed 0.5. Strength 1.35 gives r 0.5
			// and a speed of 0.5 plus 1.5 times the curve value there; only this upper band counts
			// toward exercise time. Strength 0.15 gives r 0.5, and any result under 0.2 snaps to
			// 0.
			if (speed > _walkingSpeed + _walkingRange)
			{
				float min = _walkingSpeed + _walkingRange;
				float r = (speed-min) / (2 - min);
				speed = 0.5f + MoreThanWalkingSpeed.Evaluate(r)*1.5f;
				_timeSpent += Time.deltaTime;
			}
			else if (speed < _walkingSpeed - _walkingRange)
			{
				float max = _walkingSpeed - _walkingRange;
				float r = (max-speed) / max;
				speed = 0.5f - LessThanWalkingSpeed.Evaluate(r)*0.5f;
				if (speed < _walkingRange)
				{
					speed = 0;
				}
				
			}
			else
			{
				speed = _walkingSpeed;
			}
			Speed =  Mathf.SmoothDamp(Speed, Mathf.Clamp(speed, 0, 2), ref _runningVel, 0.15f);
			
			
			// Fatigue is banked into _fatigueBuildUp until it passes PreFatigueTime, and also
			// while stopping. After that, each frame's amount divided by FatigueTime raises the
			// target, clamped to 0..1.
			float fatigue = (Time.deltaTime *
			                 FatigueCurve.Evaluate(Mathf.Clamp((Speed - 0.5f)/1.5f, 0f, 1f)));
			if (!_stopping && _fatigueBuildUp > PreFatigueTime)
			{
				_targetFatigue = Mathf.Clamp(_targetFatigue + fatigue / FatigueTime, 0, 1);
				Fatigue = _targetFatigue;

				// Near-full fatigue snaps to 1 and ends the session through the Exit signal. It
				// also advances UseTreadmill when that state or UnlockBasement is active.
				if (Fatigue > 0.98f)
				{
					Fatigue = 1;

					if (StoryManager.isStateActive(StoryStates.UseTreadmill) || StoryManager.isStateActive(StoryStates.UnlockBasement))
					{
						ProgressStory.Dispatch(StoryStates.UseTreadmill);
						TheTreadmillSignals.Exit.Dispatch();
					}

					TheTreadmillSignals.Exit.Dispatch();
				}
			}
			else
			{
				_fatigueBuildUp += fatigue;
			}

			Belt.Speed = Speed;
			// Speed 1 gives 0.5, which sets the sound volume to 0.5 and the pitch to 1.05.
			var pitch = Mathf.Clamp(Speed / 2, 0, 1);
			TreadmillBeltSFX.SetVolumeLive(pitch);
			TreadmillBeltSFX.SetPitch(Mathf.Lerp(0.9f, 1.2f, pitch));
		}
		else
		{
			Belt.Speed = 0;
		}
		
		// Exercise time is reported in chunks of just over 10 seconds, and Exit reports the rest.
		if (_timeSpent > 10)
		{
			SendExerciseEvent();
		}
	}

	private float RunMulti
	{
		// Strength is clamped to 0.5..2 and halved, so DecayRateToSpeed is read between 0.25 and
		// 1.
		get { return DecayRateToSpeed.Evaluate(Mathf.Clamp(_runningStrength, 0.5f, 2) / 2); }
	}
}
