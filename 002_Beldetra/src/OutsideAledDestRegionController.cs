/*
 * Drives Aled while outside. It picks destination points in the current camera region that lie
 * clear of a circle around the player, walks Aled there through a job queue, and idles for a
 * random time before choosing again. Init must run first: it finds Aled, the destination marker
 * and the move-closer positioner, and subscribes to camera zone entries. Each Update then either
 * defers to the move-closer positioner, moves Aled while in AutoMove, or counts down the idle.
 * Entering a camera zone refreshes the region and either restarts the destination or hands Aled to
 * ladder control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Beldetra.Common;
using strange.extensions.signal.impl;
using Beldetra.Player.Move;
using Beldetra.SpecialAction;
using UnityEngine;
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Model;
using Assets.Beldetra.IoC.Cinema.Common;
using BGLog = BGLogging.BGLog;
using Beldetra.Story;
using Beldetra.Story.Model;
using Random = UnityEngine.Random;

public class OutsideAledDestRegionController
{
	private const bool BYPASS_IDLE_ANIMATION = false;

	/// <summary>
	/// Radius around the player's ground position that new destinations must fall outside.
	/// </summary>
	public const float MAX_OBSTACLE_RADIUS = 0.750f;
	/// <summary>
	/// At most 4 points are tried; if none lies more than 2 units from Aled, the last point tried
	/// is kept.
	/// </summary>
	private const int MAX_RE_RANDOM_DESTINATION = 4;
	private const int DESIRED_DESTINATION_DISTANCE_FROM_ALED = 2;

	private int _animatorHash;

	private Assets.Beldetra.IoC.Cinema._View.ZoneView _landingZone;

	/// <summary>
	/// Idle length for the current destination, 5 to 10 seconds, set by SetDest. The 0 set in Init
	/// means the first idle check changes destination at once.
	/// </summary>
	private float _maxTime;

	private Assets.Beldetra.IoC.Cinema.Common.CinemaRegion _nowCinemaRegion;

	/// <summary>
	/// A single scene marker that is moved onto each chosen point; HasDestination is false only
	/// when this is null.
	/// </summary>
	public AledRegionDestinationId _nowDest;

	private AiSubRegionId _previousAiSubRegion;

	private Assets.Beldetra.IoC.Cinema.Common.CinemaZone _previousCinemaZone;

	private int _randomIdleAnyHash;

	private Coroutine _storeCo;

	private float _timeToPlayIdle;

	private AledMoverId aled;

	private AledMoveCloserToPlayerPositionerId _moveCloserToPlayer;

	/// <summary>
	/// Four idle any-state hashes; SetDest picks one of them at random for each destination.
	/// </summary>
	private readonly List<int> _idleAnyStateHashes = new List<int>
	{
		new AledSurfaceACAnimatorSignals().WaitingIdles_Idle1.GetAnyStateHash(),
		new AledSurfaceACAnimatorSignals().WaitingIdles_Idle2.GetAnyStateHash(),
		new AledSurfaceACAnimatorSignals().WaitingIdles_Idle3.GetAnyStateHash(),
		new AledSurfaceACAnimatorSignals().WaitingIdles_Idle4.GetAnyStateHash()
	};

	private readonly List<int> _idleIndexs = new List<int>();

	private readonly SignalHandler _signalHandler = new SignalHandler();
	/// <summary>
	/// Starts at infinity so that any idle check made before SetDest treats the idle time as used
	/// up.
	/// </summary>
	private float _currentTime = float.PositiveInfinity;

    CinemaSelector theSelector = new CinemaSelector();

    private bool _isDestination;

    [Inject]
    public AledStateController StateController { get; set; }

    [Inject]
    public ICinemaModel CinemaModel { get; set; }

    [Inject]
    public EnterCameraZone TheEnterCameraZone { get; set; }
	
    [Inject]
    public RegionPointSelectorId TheRegionPointSelector { get; set; }

    [Inject]
    public AledOutsideItem TheAledOutsideItem { get; set; }

    [Inject]
    public AledToLadderAsc TheAledToLadderAsc { get; set; }

    [Inject]
    public IStoryManager TheStoryManager { get; set; }
	
	public void Init()
	{
		_moveCloserToPlayer = Finder.FindMe<AledMoveCloserToPlayerPositionerId>();
		aled = Finder.FindMe<AledMoverId>();
		_nowDest = Finder.FindMe<AledRegionDestinationId>();
		
		_currentTime = float.PositiveInfinity;
		_maxTime = 0;

		_signalHandler.AddActionToSignal<Collider>(OnEnterCameraZone, TheEnterCameraZone);
    }


	public void LockAledToDest()
	{
		aled.TheAnimatorParams.TurnOnSpot = false;
		aled.transform.position = _nowDest.transform.position;
	}

    [Inject]
    public AledPlayerChecks ThePlayerChecks { get; set; }

    public void Update()
	{
		// While both move-closer checks pass, this controller only makes sure the nav agent is on
		// and skips the rest of its logic.
		if (_moveCloserToPlayer.IsAledFarEnoughAwayFromPlayer() && _moveCloserToPlayer.IsDifferentFromPreviousPoint())
		{
			if (!aled.TheNavPair.IsNavAgentEnabled())
			{
				aled.TheNavPair.ActivateNavAgent();
			}

			return;
		}

		if (HasDestination())
		{
			// Aled moves toward the marker while in AutoMove, or while the player auto-moves with
			// Aled beside them; otherwise Aled idles at the marker.
			if (StateController.IsInAutoMoveState() || (ThePlayerChecks.IsPlayerAutoMoving() && aled.IsBesidePlayer ))
			{
				aled.DoMoveAledToRegionDestionation();
			}
			else
			{
				ResolvePlayingIdleAnimation ();
			}
			
			return;
		}

		// No destination marker, so ChangeDestination picks nothing and only switches the nav agent
		// off; Update re-enters only while the item collider is enabled and a destination exists.
		ChangeDestination();

		if (TheAledOutsideItem.ItemCollider.enabled && HasDestination())
			Update();
	}
	public void ResetRegionController()
	{
		// MaintainJob runs even when no new point was picked, so the job toward the current marker
		// is restarted.
		ChangeDestination();
		MaintainJob();
    }


	public void BypassPlayingIdleAnimation()
	{
		ForceChangeDestination();

		aled.TheNavPair.SetNavComponentsToDeactivatedState();
	}

	public void ResolvePlayingIdleAnimation()
	{

		// Example: SetDest gives _maxTime 8 and _timeToPlayIdle 3. The idle trigger fires once
		// after 3 seconds of accumulated frame time, and a new destination is chosen at 8 seconds.
		if (_maxTime <= _currentTime)
		{
			ForceChangeDestination();

			aled.TheNavPair.SetNavComponentsToDeactivatedState();
		}
		else
		{
			aled.TheAnimatorParams.TurnOnSpot = false;
			aled.TheAnimatorParams.Walking = false;

			if (_timeToPlayIdle < _currentTime)
			{
				aled.TheAnimatorParams.AnyStateHash = _randomIdleAnyHash;
				aled.TheAnimatorParams.ResetAnyStateTrigger();
				aled.TheAnimatorParams.SetAnyStateTrigger();

				// Only play animation once
				_timeToPlayIdle = float.PositiveInfinity;
			}

			_currentTime += Time.deltaTime;
		}
	}

	public bool HasDestination()
	{
		return _nowDest != null;
	}

	public void selectDestinationOutsideOfPlayerCircle()
    {
		// The region is looked up from the camera only when no zone entry has set one yet,
		// skipping any regions named by getOmittedRegionList.
		if(_nowCinemaRegion == null)
        {
            _nowCinemaRegion = theSelector.FindCurrentCameraRegion(getOmittedRegionList());
        }

		if (_nowCinemaRegion == null || _nowDest == null)
        {
			return;
        }

		Circle obstacle = new Circle();
		obstacle.Position = new Vector();

		Vector3 position = Finder.FindMe<PlayerMoveMono>().theTestPlayer.ThePlayerTransformObject.TheTransform.position;

		// The circle lies on the ground plane, so world z becomes its Y.
		obstacle.Position.X = position.x;
		obstacle.Position.Y = position.z;
		obstacle.Radius = MAX_OBSTACLE_RADIUS;

		for (int j = 0; j < MAX_RE_RANDOM_DESTINATION; j++)
		{
			PointResult pointResult = this.TheRegionPointSelector.ResolveRegionPointOutsideCircle(this._nowCinemaRegion, obstacle);

			_nowDest.transform.position = pointResult.position;
			_nowDest.transform.rotation = pointResult.rotation;
			_isDestination = pointResult.isDestination;

			var dist = Vector3.Distance(aled.transform.position, _nowDest.transform.position);

			if (dist > DESIRED_DESTINATION_DISTANCE_FROM_ALED)
			{
				break;
			}
		}

		aled.TheAnimatorParams.TurnOnSpot = false;
		aled.TheAnimatorParams.Walking = false;

		// The isDestination flag from the last try decides whether MaintainJob queues the
		// move-and-position task or the plain move task.
		SetDest(_nowDest.transform, _isDestination);
	}

	List<string> getOmittedRegionList()
    {
		// Until the ReleaseFrog story state is complete, the CampD region is excluded; with no
		// story manager, nothing is excluded.
		if (TheStoryManager != null && !TheStoryManager.isStateComplete(StoryStates.ReleaseFrog))
		{
			return new List<string> { "CampD" };
		}

		return new List<string>();
	}

	public void SetDest(Transform destination, bool withRotation = false)
	{
		this._isDestination = withRotation;

		this._nowDest.transform.SetFullPlanerTo(destination);

		this._idleIndexs.Clear();

		this._randomIdleAnyHash = this._idleAnyStateHashes[Random.Range(0, this._idleAnyStateHashes.Count)];

		this._maxTime = Random.Range(5, 10f);

		// The idle animation starts between 0 and 1.5 seconds before the end of the idle, for
		// example anywhere from 0 to 6.5 seconds for an 8 second idle.
		this._timeToPlayIdle = Random.Range(0, this._maxTime - 1.5f);


		// The integer range gives values 0 to 5, so one destination in six gets no idle animation.
		if (Random.Range(0, 6) == 5)
			this._timeToPlayIdle = float.PositiveInfinity;

		this._currentTime = 0;

		// AutoMove lasts until the job reaches its final step, which removes it again.
		this.StateController.AddToState(AledMoverState.AutoMove);

		this.MaintainJob();

	}

	public void MaintainJob()
	{

		if (_nowDest == null)
        {
            return;
        }

		// The old job is stopped and cleared first, so only one movement sequence runs at a time.
		this.aled.TheAledJobManager.StopJob();
		this.aled.TheAledJobManager.ClearJob();

		if (_isDestination)
		{
			this.aled.TheAledJobManager += this.aled.AutoMoveAndPositionPlayerTask(this._nowDest.transform);
		}
		else
		{
			this.aled.TheAledJobManager += this.aled.AutoMovePlayerTask(this._nowDest.transform);
		}

		// This step is appended last, so AutoMove is removed only after the movement task
		// finishes.
		this.aled.TheAledJobManager += () =>
		{
			this.StateController.RemoveFromState(AledMoverState.AutoMove);
		};

		this.aled.TheAledJobManager.StartJob();
	}

	public IEnumerator runAutoPositionResolve()
	{
		// Only destination points need positioning; the task's steps are passed on one by one
		// until it ends.
		if (!_isDestination)
        {
			yield break;
        }

		var positioner = aled.AutoPositionPlayerTask();

		while (positioner.MoveNext())
		{
			yield return positioner.Current;
		}
	}

	public void ChangeDestination()
	{


		this.selectDestinationOutsideOfPlayerCircle();

		this.aled.TheNavPair.SetNavComponentsToDeactivatedState();



		TheAledOutsideItem.GetAnimator().applyRootMotion = true;
	}

	public CinemaZone GetPlayerCinemaZone()
	{


		if (this._nowCinemaRegion == null)
        {
			return null;
        }



		// Despite its name, this returns the zone of the region last entered or selected, or null
		// if there is none.
		return CinemaModel.GetCinemaZone(this._nowCinemaRegion.collider);
	}

	public void ForceChangeDestination()
    {
		this.ResetRegionController();
	}

	public void SetToChangedDestination()
	{
		this.selectDestinationOutsideOfPlayerCircle();
		this.aled.TheNavPair.SetNavComponentsToDeactivatedState();
		// Unlike ChangeDestination, this calls Aled's SetTo on the new marker and leaves root
		// motion unchanged.
		this.aled.SetTo(this._nowDest.transform);
	}


	#region SignalCalls
	private void OnEnterCameraZone(UnityEngine.Collider zoneCollider)
	{
		var cinemaZone = this.CinemaModel.GetCinemaZone(zoneCollider);

		var cinemaRegion = this.CinemaModel.GetCinemaRegion(zoneCollider);
		// GetAiSubRegion takes the region by ref, so the region stored is the one it leaves
		// behind.
		var aiSubRegionId = this.TheRegionPointSelector.GetAiSubRegion(ref cinemaRegion);

		this._nowCinemaRegion = cinemaRegion;

		// A zone change is handled only when a previous zone exists, so the first entry can
		// trigger at most a sub-region destination change.
		if (cinemaZone != this._previousCinemaZone && this._previousCinemaZone != null)
		{
			this.HandleAledToNewRegion();
		}
		else if (this._previousAiSubRegion != aiSubRegionId && aiSubRegionId != null && this.StateController.IsAiControlled())
		{
			this.ForceChangeDestination();
		}

		this._previousCinemaZone = cinemaZone;
		this._previousAiSubRegion = aiSubRegionId;
	}

	#endregion

	#region PrivatMethods
	private void HandleAledToNewRegion()
	{
		// Compares Aled's own current zone with the zone of the region just entered.
		var theAledMover = Finder.FindMe<AledMoverId>();

		var previousCinemaZone = theAledMover.TheAledNowRegionZone;

		this._landingZone = Finder.FindMe<LandingZoneAiZoneId>().GetComponent<ZoneView>();

		if (previousCinemaZone != null)
		{
			var playerCinemaZone = GetPlayerCinemaZone();

			if (playerCinemaZone != null)
			{
				// In the same zone, AI control picks a new destination, and an active ladder
				// control is exited back to the previous control.
				if (playerCinemaZone == previousCinemaZone)
				{
					if (this.StateController.IsAiControlled())
					{
						this.ChangeDestination();
					}

					// Runtime types are compared, so any control of the ladder's type counts.
					if (this.StateController.IsSpecificControlled() && theAledMover.TheSpecifiedControl != null &&  theAledMover.TheSpecifiedControl.GetType() == this.TheAledToLadderAsc.GetType())
					{
						theAledMover.TheSpecifiedControl.Exit();
						this.StateController.ToPreviousControl();
					}
				}
				else
				{
					
					var playerLadderAcc = this.TheAledToLadderAsc;

					// With no landing zone found, a change between different zones does nothing.
					if (this._landingZone != null && playerCinemaZone != previousCinemaZone)
					{
						// Entering the landing zone targets the ladder's bottom destination, and
						// leaving it targets the top.
						if (playerCinemaZone != previousCinemaZone && playerCinemaZone == this._landingZone.cinemaZone)
						{
							this.StateController.ToSpecificControl();
							theAledMover.TheSpecifiedControl = playerLadderAcc;
							playerLadderAcc.SetToBottomDestination();

							theAledMover.TheSpecifiedControl.Init();
						}
						else if (playerCinemaZone != previousCinemaZone && previousCinemaZone == this._landingZone.cinemaZone)
						{
							this.StateController.ToSpecificControl();
							theAledMover.TheSpecifiedControl = playerLadderAcc;
							playerLadderAcc.SetToTopDestination();

							theAledMover.TheSpecifiedControl.Init();
						}
						else if(this.StateController.IsAiControlled())
						{
							this.ChangeDestination();
						}
					}
				}
			}
		}
	}
	#endregion

}
