/*
 * Walks the frog by root motion: the NavMeshAgent only plans the path, with its own position and
 * rotation updates off. Each OnAnimatorMove starts a turn or hop toward the next steering point
 * when neither is running, then syncs agent and transform to the animator's root pose.
 */
using System;
using UnityEngine;
using UnityEngine.AI;

public class FrogMoveFrenchCamp : MonoBehaviour
{
    public Action OnReachDestination = () => { };
    private const float HopDistance = 0.2176952f;
    private FrogACAnimatorParams _animatorParams;
    public Animator _animator;
    public NavMeshAgent _navMeshAgent;

    bool _startedTurning = false;
    bool _isTurning = false;
    bool _startedHoping = false;
    bool _isHoping = false;

    void Start()
    {
        _animatorParams = new FrogACAnimatorParams { TheAnimator = _animator };
        _navMeshAgent.updatePosition = false;
        _navMeshAgent.updateRotation = false;
    }

    public void Reset()
    {        
        _animator.enabled = false;
        this.transform.localPosition = Vector3.zero;
        this.transform.localRotation = Quaternion.identity;
        _animator.enabled = true;
    }

    public void OnAnimatorMove()
    {
        AnimatorStateInfo currentAnimState = _animator.GetCurrentAnimatorStateInfo(0);
        _isTurning = currentAnimState.IsName("Turn");
        // A started flag stays true until the animator is seen in that state, then clears, so a
        // trigger set last frame still counts as moving before its state begins.
        _startedTurning = _startedTurning ? !_isTurning : false;

        AnimatorStateInfo hopState = _animator.GetCurrentAnimatorStateInfo(0);
        _isHoping = hopState.IsName("hop");
        _startedHoping = _startedHoping ? !_isHoping : false;

        var updatePosition = !_navMeshAgent.pathPending;

        // Checked every frame, so OnReachDestination runs on each frame the frog stays within 0.1
        // units of the destination.
        if (Vector3.Distance(_navMeshAgent.destination, transform.position) < 0.1f)
        {
            OnReachDestination();
            updatePosition = false;
        }

        if (updatePosition && _navMeshAgent.hasPath)
        {
            Vector3 dir = _navMeshAgent.steeringTarget - _navMeshAgent.transform.position;

            if (dir.magnitude > Mathf.Epsilon)
            {
                Vector3 heading = new Vector3(dir.x, 0f, dir.z);
                heading = heading.normalized * HopDistance;

                float absAngle = Vector3.Angle(_navMeshAgent.transform.forward, heading);
                // Example: a steering target 90 degrees to the right gives a positive cross
                // product y, so TurnAngle is 90; to the left it is -90. Within 2 degrees a hop
                // starts instead.
                if (absAngle > 2f && !isMoving())
                {
                    _startedTurning = true;
                    int sign = Vector3.Cross(_navMeshAgent.transform.forward, heading).y < 0f ? -1 : 1;
                    absAngle = absAngle * sign;
                    _animatorParams.TurnAngle = absAngle;
                    _animatorParams.ResetTurn();
                    _animatorParams.SetTurn();
                }
                else if (!isMoving())
                {
                    _startedHoping = true;
                    _animatorParams.ResetHop();
                    _animatorParams.SetHop();
                }
            }

            _navMeshAgent.nextPosition = _animator.rootPosition;
            _navMeshAgent.transform.position = _navMeshAgent.nextPosition;
            _navMeshAgent.transform.rotation = _animator.rootRotation;
        }
        else
        {
            // With no path, or once arrived, the transform follows root motion and the agent is
            // left alone.
            transform.position = _animator.rootPosition;
            transform.rotation = _animator.rootRotation;
        }
    }

    /// <summary>
    /// Sets the destination for the Frog to walk to.
    /// </summary>
    public void SetDestination(Vector3 positon)
    {
        // Warp first moves the agent to where the frog now stands, as the frog may have been
        // carried while the agent was off.
        _navMeshAgent.Warp(transform.position);
        _navMeshAgent.SetDestination(positon);
        _navMeshAgent.CalculatePath(positon, new NavMeshPath());        
    }

    bool isTurning()
    {
        return _isTurning || _startedTurning;
    }

    bool isHoping()
    {
        return _isHoping || _startedHoping;
    }

    bool isMoving()
    {
        return isTurning() || isHoping();
    }
}
