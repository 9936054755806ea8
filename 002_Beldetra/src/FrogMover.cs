/*
 * Steers a frog with an Idle, Dander and Escape state machine that advances once per Update. The
 * NavMeshAgent only plans paths. Movement comes from animator triggers for hops, turns and croaks,
 * and Update copies the animator root pose back onto the agent transform. Idle waits a random time
 * and then picks a random point in the wander area. Dander faces the path's steering target and
 * hops toward it, and it stops when another frog blocks the way or drowsiness builds. Escape hops
 * away from the claw.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public class FrogMover
{
    /// <summary>
    /// Idle waits and croaks, Dander follows a nav path hop by hop, and Escape hops away from the
    /// claw.
    /// </summary>
    public enum FrogStates
    {
        Idle,
        Dander,
        Escape
    }

    public FrogACAnimatorParams animatorParams;
    public NavMeshAgent navMeshAgent;
    public Animator TheAnimator;
    public Bounds WanderArea;
    public List<ClawMachineFrog> otherFrogs;

    private FrogStates State = FrogStates.Idle;

    /// <summary>
    /// Length of one hop in world units; hop checks, look-ahead and minimum path length all derive
    /// from it.
    /// </summary>
    const float HopDistance = .2176952f;
    const float ColliderRadius = .1f;
    /// <summary>
    /// HopDistance plus ColliderRadius, about 0.318, so the look-ahead reaches one hop beyond the
    /// frog's own collider.
    /// </summary>
    readonly float ForwardRaycastDistance;

    private Vector3 clawPosition = new Vector3();

    public Vector3 HopTarget = new Vector3();

    private float idleTimer = 0f;
    /// <summary>
    /// Idle bounds in seconds and a 0 to 100 threshold, all overridden per frog by FrogSpawner. In
    /// OnReachDestination a roll above the threshold goes idle: with 75, rolls 76 to 99 (24 of 100)
    /// idle and the rest find a new path.
    /// </summary>
    public float MinIdleTime = 8f,
                 MaxIdleTime = 30f,
                 ReturnToIdleProbablity = 50f;

    /// <summary>
    /// Length of the current idle spell, rolled between MinIdleTime and MaxIdleTime by GoToIdle.
    /// </summary>
    private float maxIdleTime = 1f;

    public FrogMover(Animator frogAnimator, NavMeshAgent navMeshAgent, List<ClawMachineFrog> others, Bounds wanderArea)
    {
        ForwardRaycastDistance = HopDistance + ColliderRadius;
        TheAnimator = frogAnimator;
        animatorParams = new FrogACAnimatorParams { TheAnimator = frogAnimator };
        this.navMeshAgent = navMeshAgent;
        otherFrogs = others;
        WanderArea = wanderArea;
        GoToIdle();
    }

    /// <summary>
    /// Blocked if a raycast ahead hits a neighbour frog, or if any neighbour's HopTarget lies
    /// within 0.2 of the landing point. Only a clear check records that point as this frog's
    /// HopTarget, so frogs claim landing spots before hopping.
    /// </summary>
    private bool IsCollisionAhead()
    {
        RaycastHit[] raycastHits = Physics.RaycastAll(navMeshAgent.transform.position,
                                                      navMeshAgent.transform.forward,
                                                      ForwardRaycastDistance);
        foreach(RaycastHit hit in raycastHits)
        {
            ClawMachineFrog frog = hit.collider.GetComponent<ClawMachineFrog>();
            if(frog != null && otherFrogs.Contains(frog))
            {
                return true;
            }
        }

        Vector3 target = navMeshAgent.transform.position + (navMeshAgent.transform.forward * ForwardRaycastDistance);
        foreach(ClawMachineFrog frog in otherFrogs)
        {
            if(Vector3.Distance(target, frog.HopTarget) < .2f)
            {
                return true;
            }
        }

        HopTarget = target;
        return false;
    }

    public float Drowsiness
    {
        get
        {
            return animatorParams.Drowsiness;
        }
        set
        {
            animatorParams.Drowsiness = value;
        }
    }

    public int SleepAnimationId
    {
        get
        {
            return animatorParams.SleepAnimation;
        }
        set
        {
            animatorParams.SleepAnimation = value;
        }
    }

    public void PutToSleep()
    {
        animatorParams.ResetSleep();
        animatorParams.SetSleep();
    }

    /// <summary>
    /// Keeps the agent's current height so only the horizontal target counts.
    /// </summary>
    public void SetDestination(Vector3 positon)
    {
        navMeshAgent.SetDestination(new Vector3(positon.x, navMeshAgent.transform.position.y, positon.z));
    }
    public void Update()
    {
        // Each started flag is set when a trigger fires and cleared once the animator reaches the
        // matching state, so the is-checks stay true across that gap and while the state plays.
        _isTurning = TheAnimator.GetCurrentAnimatorStateInfo(0).IsName("Turn");
        _startedTurning = _startedTurning && !_isTurning;

        _isHoping = TheAnimator.GetCurrentAnimatorStateInfo(0).IsName("hop");
        _startedHoping = _startedHoping && !_isHoping;

        _isCroaking = TheAnimator.GetCurrentAnimatorStateInfo(0).IsName("croak");
        _startedCroaking = _startedCroaking && !_isCroaking;

        // Outside a hop, HopTarget tracks the frog's own position, so neighbours treat that spot
        // as occupied.
        if(!isHoping())
        {
            HopTarget = navMeshAgent.transform.position;
        }

        if(State == FrogStates.Idle)
        {
            OnIdle();
        }
        else if(State == FrogStates.Dander)
        {
            // Drowsiness of 0.05 or more ends wandering; OnIdle likewise starts nothing while
            // drowsy.
            if(Drowsiness < .05f)
            {
                OnDander();
            }
            else
            {
                GoToIdle();
            }
        }
        else
        {
            OnEscape();
        }
        // The agent's simulated position follows the animator root. Outside Escape the transform
        // takes the agent's position; in Escape it takes the raw root position, and rotation
        // always follows the root.
        navMeshAgent.nextPosition = TheAnimator.rootPosition;
        if(State != FrogStates.Escape)
        {
            navMeshAgent.transform.position = navMeshAgent.nextPosition;
        }
        else
        {
            navMeshAgent.transform.position = TheAnimator.rootPosition;
        }
        navMeshAgent.transform.rotation = TheAnimator.rootRotation;
    }

    /// <summary>
    /// Plans only when no turn or hop is under way. It tries, in order: one hop straight ahead,
    /// then a point one unit directly away from the claw in the horizontal plane, then the path's
    /// steering target without the navmesh check. With no path, it sets a destination within 0.3 of
    /// the wander area's centre on x and z.
    /// </summary>
    void OnEscape()
    {
        if(!isMoving())
        {
            Vector3 forwardTarget = navMeshAgent.transform.position + (navMeshAgent.transform.forward.normalized * HopDistance);
            if(EscapeToPosition(forwardTarget))
            {
                return;
            }

            Vector3 NormalizedClawPosition = new Vector3(clawPosition.x, navMeshAgent.transform.position.y, clawPosition.z);
            Vector3 normalizedDirection = (navMeshAgent.transform.position - NormalizedClawPosition).normalized;
            Vector3 oppositeClawNormalPosition = navMeshAgent.transform.position + normalizedDirection;
            if(EscapeToPosition(oppositeClawNormalPosition))
            {
                return;
            }

            if(navMeshAgent.hasPath)
            {
                Vector3 moveDirection = navMeshAgent.steeringTarget - navMeshAgent.transform.position;                
                EscapeToPosition(navMeshAgent.transform.position + moveDirection, true);
            }
            else
            {
                Vector3 target = new Vector3(UnityEngine.Random.Range(WanderArea.center.x - .3f, WanderArea.center.x + .3f),
                                             navMeshAgent.transform.position.y,
                                             UnityEngine.Random.Range(WanderArea.center.z - .3f, WanderArea.center.z + .3f));

                NavMeshHit navHit = new NavMeshHit();
                navHit.position = target;
                NavMesh.SamplePosition(target, out navHit, .5f, NavMesh.AllAreas);

                SetDestination(navHit.position);                               
            }
        }
    }

    /// <summary>
    /// Unless forced, the move is allowed only if points at 0.168 and 0.268 along the direction
    /// (one hop minus and plus 0.05) both lie within 0.02 of the navmesh. More than 4 degrees off
    /// the facing starts a signed turn at animator speed 3; otherwise a hop starts at speed 1.5. A
    /// true result makes OnEscape stop trying further directions.
    /// </summary>
    private bool EscapeToPosition(Vector3 pos, bool force = false)
    {
        Vector3 fixedTarget = pos - navMeshAgent.transform.position;
        Vector3 dirHop = new Vector3(fixedTarget.x, 0, fixedTarget.z);
        dirHop = dirHop.normalized * HopDistance;

        Vector3 checkHop = dirHop.normalized * (HopDistance - .05f);
        Vector3 checkHopNormal = dirHop.normalized * (HopDistance + .05f);

        bool canEscape = true;
        if (!force) 
        {
            canEscape = IsOnMesh(navMeshAgent.transform.position + checkHop, .02f);
            canEscape &= IsOnMesh(navMeshAgent.transform.position + checkHopNormal, .02f);
        }        

        if(canEscape)
        {
            float facingAngle = Vector3.Angle(navMeshAgent.transform.forward, dirHop);
            if(facingAngle > 4)
            {
                TheAnimator.speed = 3f;
                _startedTurning = true;
                // A negative y in the cross product gives a negative turn angle, otherwise
                // positive.
                int sign = Vector3.Cross(navMeshAgent.transform.forward, dirHop).y < 0 ? -1 : 1;
                facingAngle *= sign;

                animatorParams.TurnAngle = facingAngle;
                animatorParams.ResetTurn();
                animatorParams.SetTurn();
            }
            else
            {
                TheAnimator.speed = 1.5f;
                _startedHoping = true;
                animatorParams.ResetHop();
                animatorParams.SetHop();
            }
        }

        return canEscape;
    }

    private bool IsOnMesh(Vector3 pos, float size)
    {        
        NavMeshHit navHit = new NavMeshHit();

        return NavMesh.SamplePosition(pos, out navHit, size, NavMesh.AllAreas);
    }

    /// <summary>
    /// Acts only while not croaking, not moving and not drowsy. Once the rolled idle time passes
    /// the frog starts wandering; before that, each such frame croaks when Random.Range(0, 60)
    /// returns 59, a one in 60 chance.
    /// </summary>
    void OnIdle()
    {
        idleTimer += Time.deltaTime;
        if(!isCroaking() && !isMoving() && Drowsiness < .05f)
        {
            int random = UnityEngine.Random.Range(0, 60);
            if(idleTimer > maxIdleTime)
            {
                GoToDander();
            }
            else if(random > 58)
            {    
                _startedCroaking = true;        
                animatorParams.ResetCroak();
                animatorParams.SetCroak();
            }
        }       
    }

    /// <summary>
    /// Waits while the path is computing. Within ColliderRadius of the destination it counts as
    /// arrival. Otherwise it turns when the facing is more than 2 degrees off, else hops if the
    /// landing spot is free, and a blocked spot also counts as arrival.
    /// </summary>
    void OnDander()
    {
        if(navMeshAgent.pathPending)
        {
            return;
        }

        if(Vector3.Distance(navMeshAgent.destination, navMeshAgent.transform.position) < ColliderRadius)
        {
            OnReachDestination();
        }
        else if(navMeshAgent.hasPath)
        {
            Vector3 moveDirection = navMeshAgent.steeringTarget - navMeshAgent.transform.position;
            if(moveDirection.magnitude > Mathf.Epsilon)
            {                
                Vector3 dirHop = new Vector3(moveDirection.x, 0f, moveDirection.z);
                dirHop = dirHop.normalized * HopDistance;
                float facingAngle = Vector3.Angle(navMeshAgent.transform.forward, dirHop);
                if(facingAngle > 2 && !isMoving())
                {
                    _startedTurning = true;
                    int sign = Vector3.Cross(navMeshAgent.transform.forward, dirHop).y < 0 ? -1 : 1;
                    facingAngle *= sign;

                    animatorParams.TurnAngle = facingAngle;
                    animatorParams.ResetTurn();
                    animatorParams.SetTurn();
                }
                else if(!isMoving())
                {
                    if(IsCollisionAhead())
                    {
                        OnReachDestination();
                    }
                    else
                    {
                        _startedHoping = true;
                        animatorParams.ResetHop();
                        animatorParams.SetHop();
                    }
                }                
            }
        }
    }

    void OnReachDestination()
    {
        navMeshAgent.ResetPath();
        if(UnityEngine.Random.Range(0, 100) > ReturnToIdleProbablity)
        {
            GoToIdle();
        }
        else
        {
            FindNewPath();
        }
    }

    /// <summary>
    /// Picks a random point in the wander bounds at the frog's height and snaps it to the navmesh
    /// within 0.5. It retries recursively while sampling fails or the point lies within one hop, so
    /// every accepted destination needs more than one hop.
    /// </summary>
    void FindNewPath()
    {
        Vector3 target = new Vector3(UnityEngine.Random.Range(WanderArea.min.x, WanderArea.max.x),
                                     navMeshAgent.transform.position.y,
                                     UnityEngine.Random.Range(WanderArea.min.z, WanderArea.max.z));
        NavMeshHit navHit = new NavMeshHit();
        navHit.position = target;
        bool sampled = NavMesh.SamplePosition(target, out navHit, .5f, NavMesh.AllAreas);
        if(sampled)
        {
            if(Vector3.Distance(navMeshAgent.transform.position, navHit.position) <= HopDistance)
            {
                FindNewPath();
            }
            else
            {
                SetDestination(navHit.position);
            }            
        }
        else
        {
            FindNewPath();
        }        
    }

    /// <summary>
    /// Warping the agent to its own transform position resyncs its simulated position, and each
    /// idle spell rolls a fresh duration.
    /// </summary>
    public void GoToIdle()
    {      
        TheAnimator.speed = 1f;
        navMeshAgent.Warp(navMeshAgent.transform.position);   
        idleTimer = 0;
        maxIdleTime = UnityEngine.Random.Range(MinIdleTime, MaxIdleTime);
        State = FrogStates.Idle;        
    }

    void GoToDander()
    {
        State = FrogStates.Dander;
        FindNewPath();
    }

    /// <summary>
    /// Only records the claw position and switches state; OnEscape plans the moves from the next
    /// Update.
    /// </summary>
    public void GoToEscape(Vector3 ClawPosition)
    {
        TheAnimator.speed = 1.5f;
        clawPosition = ClawPosition;
        State = FrogStates.Escape;
    }
    private bool _isTurning = false;
    private bool _startedTurning = false;
    private bool isTurning()
    {
        return _isTurning || _startedTurning;
    }

    private bool _isHoping = false;
    private bool _startedHoping = false;
    private bool isHoping()
    {
        return _isHoping || _startedHoping;
    }

    private bool _isCroaking = false;
    private bool _startedCroaking = false;
    private bool isCroaking()
    {
        return _isCroaking || _startedCroaking;
    }

    private bool isMoving()
    {
        return isTurning() || isHoping();
    }
}
