/*
 * Moves a character along a NavMesh path using animator root motion. SetDestination enables the
 * agent and stores the target. OnAnimatorMove then raises Speed toward _maxSpeed, syncs the agent
 * to the root position and turns toward the destination. Within 0.2 units it switches to a final
 * phase that slows, damps onto the target and slerps to its rotation. Within 0.05 units it snaps
 * into place, clears the destination and runs the callback. With no destination, it follows root
 * motion while Speed eases to zero.
 */
using UnityEngine;
using UnityEngine.AI;
using System.Collections;
using System;

public class CharacterMover : MonoBehaviour
{
	public float AccelerationTime = 0.4f;
	private const float DEFAULT_TURN_TIME = 10;
	private float velocity;

	private float _maxSpeed = 1;
	private float _finalLerpSpeed = .2f;

	private System.Action onDestinationReached = () => { };

	public bool HasDestination;

	private Transform _destination;
	private bool _rotating;

	private IEnumerator RotationEnumerator;
	public Animator _animator;
	public NavMeshAgent _navAgent;
	private bool _lerpingIntoDestination;
	private Vector3 _finalLerpVelocity;
	private Quaternion _initalRotation;
	private Quaternion _finalRotation;
	private float _maxTime = .3f;
	private float _time;

	private void Start()
	{
		OnStart();
		// The agent stays disabled until SetDestination and never moves or turns the transform
		// itself; OnAnimatorMove does both.
		_navAgent.enabled = false;
		_navAgent.updatePosition = false;
		_navAgent.updateRotation = false;
	}

	protected virtual void OnStart()
	{
	}

	protected virtual float Speed
	{
		get;
		set;
	}

	void OnAnimatorMove()
	{
		if (HasDestination)
		{
			if (!_animator.GetCurrentAnimatorStateInfo(0).IsName("walking"))
			{
				_animator.Play("walking");
			}
			if (_lerpingIntoDestination)
			{
				// Below 0.05 the speed snaps to zero instead of damping toward it indefinitely.
				if (Speed < .05)
				{
					Speed = 0;
				}
				else
				{
					Speed =  Mathf.SmoothDamp(Speed, 0, ref velocity, AccelerationTime);
				}
				if (Vector3.Distance(_destination.position, transform.position) < .05f)
				{
					_navAgent.transform.position = _navAgent.destination;
					transform.rotation = _destination.rotation;
					_lerpingIntoDestination = false;
					HasDestination = false;
					_rotating = false;
					RotationEnumerator = null;
					onDestinationReached();
				}
				else
				{
					transform.position = Vector3.SmoothDamp(transform.position, _destination.position, ref _finalLerpVelocity, _finalLerpSpeed);
				}
			}
			else
			{
				if (_navAgent.hasPath)
				{
					Speed = Mathf.SmoothDamp(Speed, _maxSpeed, ref velocity, AccelerationTime);
					var dir = _navAgent.destination - transform.position;
					dir = new Vector3(dir.x, 0, dir.z).normalized;
					// Syncing the agent to the root position keeps its path progress matched to
					// the animated body.
					_navAgent.nextPosition = _animator.rootPosition;
					_navAgent.transform.position = _navAgent.nextPosition;
					// With a turn rate of 10 at 60 frames per second, the blend factor is about
					// 0.17 per frame.
					transform.forward = Vector3.Lerp(transform.forward, dir, DEFAULT_TURN_TIME * Time.deltaTime);
					if (Vector3.Distance(_navAgent.destination, transform.position) < .2f)
					{
						_lerpingIntoDestination = true;
						_rotating = true;
						RotationEnumerator = RotateTowardsDestination(_destination.rotation);
					}
				}
			}
		}
		else
		{
			Speed = Mathf.SmoothDamp(Speed, 0, ref velocity, AccelerationTime);
			transform.position = _animator.rootPosition;
			transform.rotation = _animator.rootRotation;
		}

		//rotating towards destination
		if (_rotating && RotationEnumerator != null)
		{
			// The rotation enumerator is stepped by hand once per animator move.
			RotationEnumerator.MoveNext();
		}
	}

	/// <summary>
	/// Slerps from the current rotation to the target over 0.3 seconds, then sets the exact final
	/// rotation.
	/// </summary>
	private IEnumerator RotateTowardsDestination(Quaternion destination)
	{
		_time = 0;
		_initalRotation = transform.rotation;
		_finalRotation = destination;
		while (_time < _maxTime)
		{
			_time += Time.deltaTime;
			var percComplete = _time / _maxTime;
			transform.rotation = Quaternion.Slerp(_initalRotation, _finalRotation, percComplete);
			yield return null;
		}
		_rotating = false;
		transform.rotation = _finalRotation;
	}

	public void SetDestination(Transform dest, System.Action callback = null)
	{
		HasDestination = true;
		_navAgent.enabled = true;
		_navAgent.destination = dest.position;
		_destination = dest;
		// A null callback keeps the previous one, so an earlier callback can run again on a later
		// arrival.
		if (callback != null)
		{
			onDestinationReached = callback;
		}
	}

	public void SetSpeed(float speed)
	{
		_maxSpeed = speed;
	}
}
