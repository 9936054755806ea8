/*
 * Moves this transform so that its FingerPosition point lands on RestingPosition, or on Target
 * while the playlist is skipping and for 0.3 seconds after. The damp time eases from 0.5 down to
 * 0.1 once movement starts, so the finger speeds up gradually.
 */
using UnityEngine;

public class IPodFingerPositioner : MonoBehaviour
{
	public IpodPlaylist ipod;
	public Transform FingerPosition;
	public Transform Target;
	public Transform RestingPosition;

	private Vector3 _dampVel;
	private const float DampTime = 0.1f;
	private const float DampTime2 = 0.3f;
	private float _dampTime = DampTime;
	private float _dampTimeTarget;
	private float _dampTimeVel;

	private bool _isMoving;
	private float _timeSinceLastMoved;
	private const float TimeToHoldAfterLastMove = .3f;

	void Update() {
		// Subtracting the finger's offset from this transform places the object so that the finger
		// point, not the pivot, reaches the goal.
		var targetPos = RestingPosition.position - (FingerPosition.position - transform.position);
		
		if (ipod.IsSkipping) {
			_isMoving = true;
			_timeSinceLastMoved = 0;
		} else {
			_timeSinceLastMoved += Time.deltaTime;
			// Skipping resets the timer, so the finger keeps tracking Target until 0.3 seconds
			// pass with no skipping.
			if (_timeSinceLastMoved > TimeToHoldAfterLastMove)
				_isMoving = false;
		}

		if (_isMoving) {
			targetPos = Target.position - (FingerPosition.position - transform.position);
			_dampTimeTarget = DampTime;

		} else {
			_dampTimeTarget = 0.5f;
			// While idle, the damp time is pinned at 0.5 with zero velocity. A new move therefore
			// starts at 0.5 and eases toward 0.1 over the 0.3 second smoothing time used below.
			_dampTime = _dampTimeTarget;
			_dampTimeVel = 0;
		}

		_dampTime = Mathf.SmoothDamp(_dampTime, _dampTimeTarget, ref _dampTimeVel, TimeToHoldAfterLastMove);
		transform.position = Vector3.SmoothDamp(transform.position, targetPos, ref _dampVel, _dampTime);
	}
}
