/*
 * Stages outdoor conversations with Aled. It picks a side of the camera where both actors fit on
 * the navmesh and places two helper destination objects there. It then queues job steps that walk
 * and turn the player and Aled into place, and restores control once a dialogue finishes complete.
 * Init must run first because it creates the destinations and caches the mover and player. The
 * camera heading stored in _headingData is shared by the position and rotation helpers, so
 * PrepActorsCameraPositioningJob computes it before reading them.
 */
using Beldetra;
using Beldetra.Common;
using Beldetra.Refactored;
using UnityEngine;
using UnityEngine.AI;
using Beldetra.Player.Move;

public class AledOutsideItemActionCreator {
    private AledOutsideItem _item;
    private GameObject _aledDestination;
    private GameObject _playerDestination;
    private AledMoverId _aledMoverId;
    [Inject]
    public AledDestinationHandler DestinationHandler { get; set; }
    private PlayerMoveMono _player;

    /// <summary>
    /// Used both as the sideways offset of the player's spot and as the minimum clear navmesh
    /// distance for that spot.
    /// </summary>
    private const float DISTANCE_FROM_PLAYER = 1.3f;
    private const float NAV_OBSTACLE_RADIUS = 0.5f;

    private SignalHandler _dialogSignalHandler = new SignalHandler();

    [Inject]
    public AledStateController StateController { get; set; }

    [Inject]
    public Calratec.Dialog.DialogSignals TheDialogSignals { get; set; }

	public AledOutsideItemActionCreator() {
	}

	public void Init(AledOutsideItem item) {
		_item = item;
		_aledDestination = new GameObject("<Aled EncounterDestination>");
		_playerDestination = new GameObject("<Player EncounterDestination>");
		_aledMoverId = item.TheAledMoverId;
		_player = Finder.FindMe<PlayerMoveMono>();
    }

	/// <summary>
	/// Queues the dialog-end hook and the talk interaction without repositioning either actor.
	/// </summary>
	public void FireInteractionAction() {
		_item.TheJobManager += PrepDialogFinishes;
		_item.TheJobManager += _item.InteractionTalkAction;
		_item.TheJobManager.StartJob();
	}

	/// <summary>
	/// Clears the job queue, then queues the player's walk, a rotation refresh, the player's final
	/// positioning and Aled's positioning; callers append their steps after these.
	/// </summary>
	public void PrepActorsCameraPositioningJob() {
		StateController.ToDevControl();
		_headingData = getCurrentCameraHeadingData();
		_aledDestination.transform.rotation = getAledCameraRotation();
        _aledDestination.transform.position = _item.TheId.transform.position;
        _playerDestination.transform.position = getPlayerCameraPosition();
		_playerDestination.transform.rotation = getPlayerCameraRotation();
        DestinationHandler.SetDestination(_aledDestination.transform);
		_item.TheJobManager.ClearJob();
		_item.TheJobManager += _item.ThePlayerSignals.AutoMoveTask(_playerDestination.transform);
		// Recomputed after the walk because the fallback rotations depend on the actors' current
		// positions.
		_item.TheJobManager += () => {
			_playerDestination.transform.rotation = getPlayerCameraRotation();
			_aledDestination.transform.rotation = getAledCameraRotation();
		};
		_item.TheJobManager += _item.ThePlayerSignals.AutoPositionTask();
        _item.TheJobManager += _aledMoverId._helper.AutoPositionPlayerTask(_aledDestination.transform);
	}

	private headingData _headingData = new headingData();

	/// <summary>
	/// Tries the left offset before the right, and the first valid one wins. If neither is valid,
	/// UseHeading is false and the helpers use the player's current spot with the actors facing
	/// each other.
	/// </summary>
	private headingData getCurrentCameraHeadingData() {
		var headingData = new headingData();
		//Check left
		var leftPos = _item.TheId.transform.position + getCameraLeftHeading();
		if(positionIsValid(leftPos, -1) == true) {
			headingData.Heading = getCameraLeftHeading();
			headingData.UseHeading = true;
			return headingData;
		}

		var rightPos = _item.TheId.transform.position + getCameraRightHeading();
		if(positionIsValid(rightPos, 1) == true) {
			headingData.Heading = getCameraRightHeading();
			headingData.UseHeading = true;
			return headingData;
		}

		headingData.Heading = Vector3.zero;
		headingData.UseHeading = false;
		return headingData;
	}

	public void TurnAledToPlayer() {
        _aledDestination.transform.rotation = getRotationToPlayer();
		_aledDestination.transform.position = _aledMoverId.transform.position;
        DestinationHandler.SetDestination(_aledDestination.transform);
		var jobManager = _aledMoverId.AledStoppingJobManager;
		// Stops and clears Aled's stopping job, then queues: disable navigation, turn on the spot,
		// mark facing ended.
		jobManager.StopJob();
		jobManager.ClearJob();
		jobManager.AddToJob(_aledMoverId.TheNavPair.RunActivateNavComponent(false));
		jobManager.AddToJob(_aledMoverId.AutoTurnOnSpotTask());
		jobManager.AddToJob(new System.Action[] {
			() => { _aledMoverId.NowFacingPlayerState = FacingPlayerState.FacingEnded; }
		});
		jobManager.StartJob(LogMe.ColorIn("Turn On Spot", Color.yellow));
	}

	private void BackToNormal() {
		BackToNormal(() => {
			StateController.ToPreviousControl();
		});
	}

	private void BackToNormal(System.Action backToControlAction) {
		_item.ThePlayerSignals.ReturnToStandard.Dispatch();
		_aledMoverId.ContinueSpecificControlIfRequired();
		backToControlAction();
	}

	public void PrepDialogFinishes() {
		PrepDialogFinishes(() => {
			StateController.ToPreviousControl();
		});
	}

	public void PrepDialogFinishes(System.Action backToControlAction) {
		// Incomplete finishes leave the handler registered; a complete one restores control and
		// removes every handler on this signal handler.
		_dialogSignalHandler.AddActionToSignal<Calratec.Dialog.DialogueEndData>((dialogueEndData) => {
			if(dialogueEndData.complete == true) {
				BackToNormal(backToControlAction);
				_dialogSignalHandler.RemoveAll();
			}
		}, TheDialogSignals.DialogFinished);
	}

	private Vector3 getPlayerCameraPosition() {
		if(_headingData.UseHeading == false) {
			return _player.transform.position;
        }

        return _item.TheId.transform.position + _headingData.Heading;
	}

	private bool positionIsValid(Vector3 position, int sign) {
		NavMeshHit hit;
		// NavMesh.Raycast returns true when the ray is stopped before the target, and hit.position
		// is the stopping point.
		var noHit = NavMesh.Raycast(_aledMoverId.transform.position, position, out hit, NavMesh.AllAreas);

		if(noHit == true) {
			// Measures from Aled's position shifted 0.5 along his forward, scaled by sign, to the
			// stop point. Example: 2.0 away is valid and 1.0 is not; a clear ray returns true.
			var direction = _aledMoverId.transform.forward * NAV_OBSTACLE_RADIUS * sign;
			var distance = Vector3.Distance(_aledMoverId.transform.position + direction, hit.position);
			var isDistanceValid = DISTANCE_FROM_PLAYER <= distance;
			logRay(isDistanceValid, distance, hit);
			return isDistanceValid;
		}

		return !noHit;
	}

	private static void logRay(bool isDistanceValid, float distance, NavMeshHit hit) {
	}

	private Quaternion getPlayerCameraRotation() {
		if(_headingData.UseHeading == false) {
			// Fallback faces the player toward Aled; otherwise the player looks back along the
			// heading toward Aled. Pitch and roll are dropped.
			var directionFromPlayer = _player.transform.GetRelativePositionTo(_aledMoverId.transform).normalized;
			return QuaternionExtensions.ZeroOutXZ(Quaternion.LookRotation(directionFromPlayer));
		}

		return QuaternionExtensions.ZeroOutXZ(Quaternion.LookRotation(_headingData.Heading * -1));
	}

	private Quaternion getRotationToPlayer() {
        return QuaternionExtensions.ZeroOutXZ(Quaternion.LookRotation((_player.transform.position - _aledMoverId.transform.position).normalized));
    }

    /// <summary>
    /// The y sign of this cross product tells which side of the player Aled appears on screen. It
    /// is zero with no main camera, and Mathf.Sign(0) gives 1.
    /// </summary>
    Vector3 getCameraCross() {
		if(Camera.main == null) {
			return Vector3.zero;
		}

        var itemForward = _item.TheId.transform.position - Camera.main.transform.position;
        var playerForward = (Finder.FindMe<PlayerMoveMono>().transform.position - Camera.main.transform.position).normalized;

        return Vector3.Cross(playerForward, itemForward.normalized);
    }

	private Quaternion getAledCameraRotation() {
		if(_headingData.UseHeading == false) {
			return getRotationToPlayer();
		}

		// Aled faces along the heading, toward the player's spot.
		return (QuaternionExtensions.ZeroOutXZ(Quaternion.LookRotation(_headingData.Heading)));
	}

	private Vector3 getCameraRightHeading() {
		return getCameraHeading(false);
	}

	private Vector3 getCameraLeftHeading() {
		return getCameraHeading(true);
	}

	private Vector3 getCameraHeading(bool isLeft) {
		float sign = 1;

		if(isLeft == false) {
			sign = -1;
		}

		// Left uses -right and right uses +right, each 1.3 long. A negative cross y flips the
		// side: for example, left with cross.y -0.2 gives +1.3 along camera right.
		Vector3 offset = Camera.main.transform.right * -DISTANCE_FROM_PLAYER * sign;

		return offset * Mathf.Sign(getCameraCross().y);
	}
	
	public void FireTalkAction() {
		// The positioning steps queue first, so the dialog hook and TalkAction run after both
		// actors are placed.
		PrepActorsCameraPositioningJob();
		_item.TheJobManager += PrepDialogFinishes;
		_item.TheJobManager += _item.TalkAction;
		_item.TheJobManager.StartJob();
	}

	public void RemoveDialogCallback() {
		_dialogSignalHandler.RemoveAll();
	}
}

/// <summary>
/// Heading is the offset from Aled to the player's spot; UseHeading false means the fallback
/// positions are used.
/// </summary>
public class headingData {
	public Vector3 Heading;
	public bool UseHeading;
}

public static class QuaternionExtensions {
	/// <summary>
	/// Keeps only the yaw, so actors stay upright.
	/// </summary>
	public static Quaternion ZeroOutXZ(this Quaternion rotation) {
		return Quaternion.Euler(0, rotation.eulerAngles.y, 0);
	}
}
