/*
 * Wraps one actor's NavMeshAgent and NavMeshObstacle and switches between them. Through
 * SetNavComponents, exactly one of the two is enabled. A switch happens either at once, through
 * ActivateNavAgent or ActivateNavObstacle, or over several frames through a coroutine that the Run
 * methods hand to a private job manager. Update forwards to that job manager, which is what the
 * queued coroutine is handed to.
 */
using Calratec.Extensions;
using System.Collections;
using UnityEngine;
using UnityEngine.AI;

public class ActorNavPair {
	readonly NavMeshAgent _navAgent;
	readonly NavMeshObstacle _navObstacle;
    private ActorNavPairJobManager _jobber = new ActorNavPairJobManager();

	public ActorNavPair()
	{
		
	}
    public ActorNavPair(NavMeshAgent navAgent, NavMeshObstacle navObstacle)
	{
        _navAgent = navAgent;
        _navObstacle = navObstacle;
    }
	
	
	public bool IsNavObstacleEnabled() {
        return _navObstacle.enabled;
    }
	
	public void SetNavComponentsToDeactivatedState() {
        _navAgent.enabled = false;
        _navObstacle.enabled = false;
    }

    public float GetNavObstacleRadius() {
        return _navObstacle.radius;
    }

    public void SetNavObstcaleEnabled(bool enabled) {
        _navObstacle.enabled = enabled;
    }
	
	public void SetNavAgentUpdatePosition(bool updatePosition) {
		_navAgent.updatePosition = updatePosition;
	}

    public void SetNavAgentUpdateRotation(bool updateRotation) {
        _navAgent.updateRotation = updateRotation;
    }

    public NavMeshAgent GetNavAgent() {
        
		return _navAgent;
    }

	public bool IsNavAgentEnabled() {
	
        return _navAgent.enabled;
	}
	
	public void NavAgentResetPath() {
        
		_navAgent.ResetPath();
	}
	
	public void SetNavAgentEnabled(bool enabled) {

        _navAgent.enabled = enabled;
	}

    /// <summary>
    /// Enables exactly one of the pair: true turns the agent on and the obstacle off, and false
    /// does the reverse.
    /// </summary>
    public void SetNavComponents(bool navToTrue) {

        SetNavObstcaleEnabled(!navToTrue);
        SetNavAgentEnabled(navToTrue);

    }
	
	/// <summary>
	/// When both components are off, this enables the obstacle. Otherwise it leaves the enabled
	/// states alone and only stops the agent from writing its position.
	/// </summary>
	public void ActivateNavObstacle() {
	   
        if (areNavComponentsInDeactivatedState()) {
            SetNavComponents(false);
		}
		else {
            SetNavAgentUpdatePosition(false);
        }
    }
	
	/// <summary>
	/// Mirrors ActivateNavObstacle: when both are off it enables the agent, otherwise it only lets
	/// the agent write position again.
	/// </summary>
	public void ActivateNavAgent() {
        
		if (areNavComponentsInDeactivatedState()) {
            SetNavComponents(true);
		}
		else {
			SetNavAgentUpdatePosition(true);
		}
	}
    
	public void RunActiveNavAgent () {
		// Any running or queued switch is stopped and cleared first, so a pending switch to the
		// other component does not keep running alongside the new one.
		_jobber.StopJob();
        _jobber.ClearJob();
        _jobber += RunActivateNavComponent(true);
        _jobber.StartJob();
	}
	
	public void RunActiveNavObstcale () {
		
		_jobber.StopJob();
        _jobber.ClearJob();
        _jobber += RunActivateNavComponent(false);
        _jobber.StartJob ();
	}
	
	
	private bool areNavComponentsInDeactivatedState() {
        return !IsNavAgentEnabled() && !IsNavObstacleEnabled();
	}
	
    public void Update () {
		_jobber.Update ();
	}
	
    
	
	/// <summary>
	/// Traced for isNavAgent true: both components are turned off, and one frame is yielded. The
	/// first loop pass sees both off, enables the agent, and yields again. The next pass sees the
	/// agent on, sets updatePosition to true, and ends.
	/// </summary>
	public IEnumerator RunActivateNavComponent(bool isNavAgent) {
		
		SetNavComponentsToDeactivatedState();

		yield return null;

		while(true) {

			if (areNavComponentsInDeactivatedState()) {
				SetNavComponents(isNavAgent);
            }
			else {
				SetNavAgentUpdatePosition(isNavAgent);
				break;
			}

			yield return null;
		}
    }
	
	public string ToLog () {

		string theLog = "NAV PAIR >>\r\nNav Agent Enabled?: {0}\r\nNav Obstacle Enabled?: {1}\r\nisOnNavMesh?: {2}\r\nisOnOffMeshLink? {3}\r\nisPathStale? {4}\r\nisActiveAndEnabled? {5}";
		
        // The six placeholders are filled in order: agent enabled, obstacle enabled, then four
        // flags read from the agent.
        return theLog.format(IsNavAgentEnabled().colorBool(), IsNavObstacleEnabled().colorBool(), _navAgent.isOnNavMesh.colorBool(), _navAgent.isOnOffMeshLink.colorBool(), _navAgent.isPathStale.colorBool(), (_navAgent.isActiveAndEnabled).colorBool());
	}
    
}
