/*
 * Drives one claw machine frog. Init builds a FrogMover over its animator and NavMeshAgent, and
 * OnAnimatorMove hands each animator move step to it, so root motion moves the frog rather than
 * the agent. Claw trigger contact sends the frog into escape and, while it is awake, dispatches
 * Fail. Leaving the trigger, or the claw collider being disabled, returns it to idle. Ragdoll
 * hands the frog to physics and stops the mover updates.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using Calratec.Scripts;

public class ClawMachineFrog : BGView
{
    [Inject]
    public ClawMachineSignals TheClawMachineSignals { get; set;}

    private FrogMover frogMover;

    public Rigidbody TheRigidbody;
    public Collider MainCollider;
    public Animator TheAnimator;
    public NavMeshAgent TheNavMeshAgent;

    private bool sleeping = false;

    /// <summary>
    /// Must run before OnAnimatorMove or the trigger handlers, which use frogMover. The agent only
    /// plans paths and never moves the transform itself. Only trigger colliders stay enabled, so
    /// the frog senses the claw without physical contact until Ragdoll enables every collider.
    /// </summary>
    public void Init(BoxCollider WanderArea, List<ClawMachineFrog> others)
    {
        frogMover = new FrogMover(TheAnimator, TheNavMeshAgent, others, WanderArea.bounds);
        TheNavMeshAgent.updatePosition = false;
        TheNavMeshAgent.updateRotation = false;
        Collider[] colliders = GetComponentsInChildren<Collider>();
        foreach(Collider collider in colliders)
        {
            collider.enabled = collider.isTrigger;
        }
    }

    public Vector3 HopTarget
    {
        get
        {
            return frogMover.HopTarget;
        }
    }

    public int SleepAnimationId
    {
        get
        {
            return frogMover.SleepAnimationId;
        }
        set
        {
            frogMover.SleepAnimationId = value;
        }
    }

    public void SetDrowsiness(float value)
    {
        frogMover.Drowsiness = value;
    }

    public void PutToSleep()
    {
        frogMover.PutToSleep();
    }

    /// <summary>
    /// Setting sleeping stops OnAnimatorMove driving the mover and stops claw contact dispatching
    /// Fail; the now non-kinematic rigidbody falls under physics.
    /// </summary>
    public void Ragdoll()
    {
        sleeping = true;
        TheAnimator.enabled = false;
        Collider[] colliders = GetComponentsInChildren<Collider>();
        foreach(Collider collider in colliders)
        {
            collider.enabled = true;
        }
        TheRigidbody.isKinematic = false;
        TheNavMeshAgent.enabled = false;
    }

    public void SetFrogActivity(float minIdle, float maxIdle, float toidleProbablity)
    {        
        frogMover.MinIdleTime = minIdle;
        frogMover.MaxIdleTime = maxIdle;
        frogMover.ReturnToIdleProbablity = toidleProbablity;
    }

    void OnAnimatorMove()
    {
        if(sleeping)
        {
            return;
        }
        frogMover.Update();        
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.GetComponent<ClawBase>() != null)
        {
            // The signals are injected, so a frog without injection skips the dispatch but still
            // escapes.
            if(TheClawMachineSignals != null && !sleeping)
            {
                TheClawMachineSignals.Fail.Dispatch();
            }
            frogMover.GoToEscape(other.transform.position);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if(other.GetComponent<ClawBase>() != null)
        {            
            frogMover.GoToIdle();
        }
    }

    public void ClawColliderDisabled()
    {
        frogMover.GoToIdle();
    }    
}
