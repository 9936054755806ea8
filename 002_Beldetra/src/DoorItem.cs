/*
 * A two-sided door item whose sides are the start and end transforms of an off-mesh link. The side
 * the player is on is whichever end has the shorter path from the player. That choice picks the
 * dialogue, display text, animator trigger and cinema signals. An interaction walks the player to
 * the near end, sends them to the far end, fires the trigger and dispatches the near side's
 * door-enter signal. It then waits for the player's Resting state to dispatch a door-exit signal
 * once.
 */
using CalraTec.Objects;
using Calratec.Dialog;
using Beldetra.InteractiveItem;
using Beldetra.Refactored;
using UnityEngine;
using UnityEngine.AI;

public class DoorItem : StandardItem
{
    /// <summary>
    /// Holds the single Resting subscription made per crossing. It is cleared when the crossing
    /// ends or the item is torn down.
    /// </summary>
    private SignalHandler _signalHandler;

    /// <summary>
    /// Played on examination from the start side (door in) or from the end side (door out). Either
    /// may be null, and then nothing plays.
    /// </summary>
    public DoorInDialogue doorInDialogue = null;
    public DoorOutDialogue doorOutDialogue = null;

    /// <summary>
    /// The display and trigger pairs for each side. FindClosestDestination copies the pair for the
    /// player's current side into DisplayDialog and TriggerName.
    /// </summary>
    public DialogDisplay EndDisplayName = null;
    public string EndTriggerName = string.Empty;
    public OffMeshLink OffLink = null;
    public DialogDisplay StartDisplayName = null;
    public string StartTriggerName = string.Empty;

    /// <summary>
    /// Cinema zone signals for crossings that begin on the start side (in) or the end side (out).
    /// Null leaves that side silent.
    /// </summary>
    public CinemaZoneSignals DoorInSignals;
    public CinemaZoneSignals DoorOutSignals;

    public DoorItem()
    {
        _signalHandler = new SignalHandler();
        OnExamination = delegate
        {
            // Examination only picks the dialogue by the player's current side. It does not move
            // the player.
            new ItemJobs(this).InteractJob(delegate
            {
                if (IsDoorIn())
                {
                    if (doorInDialogue != null)
                    {
                        doorInDialogue.Play();
                    }
                }
                else
                {
                    if (doorOutDialogue != null)
                    {
                        doorOutDialogue.Play();
                    }
                }

            }, false);
        };

        OnInteraction = delegate
        {
            // The near end is chosen first, so the argument to AutoMoveTask is read at this moment
            // and the player walks to their own side.
            FindClosestDestination();
            TheJobManager.ClearJob();
            TheJobManager += ThePlayerSignals.AutoMoveTask(ItemDestination);
            TheJobManager += ThePlayerSignals.AutoPositionTask();
            TheJobManager += InteractionAction;
            // After the crossing, the side is worked out again so the destination, text and
            // trigger describe the side the player now stands on.
            TheJobManager += FindClosestDestination;
            TheJobManager.StartJob();
        };
    }

    [Inject]
    public PlayerStateSignals PlayerStateSignals { get; set; }

    /// <summary>
    /// Sets Destination to the near end without touching the display text or trigger.
    /// </summary>
    public override void UpdateDestination()
    {
        Destination = GetClosestDestination();
    }

    private bool IsDoorIn()
    {
        return IsDoorIn(thePlayer.GetPlayerTransformObject().TheTransform, thePlayer.ThePlayerDestinationHandler.TheNavMeshAgent);
    }

    /// <summary>
    /// Strict comparison: if both path lengths are equal, the player counts as being on the end
    /// side.
    /// </summary>
    private bool IsDoorIn(Transform actorTransform, NavMeshAgent actorNavMeshAgent)
    {
        return getStartDistance(actorTransform, actorNavMeshAgent) < getEndDistance(actorTransform, actorNavMeshAgent);
    }
    /// <summary>
    /// Gives both sides and the current trigger the same animator trigger.
    /// </summary>
    public void SetTriggerName(string triggerName)
    {
        TriggerName = triggerName;
        EndTriggerName = triggerName;
        StartTriggerName = triggerName;
    }
    /// <summary>
    /// The side is refreshed first so the text shown matches where the player is.
    /// </summary>
    public override void DisplayItemText()
    {
        FindClosestDestination();
        base.DisplayItemText();
    }

    /// <summary>
    /// Returns the path length from the actor to the destination. With the agent disabled it uses
    /// the straight line. For example, an actor at (0,0,0) and a destination at (3,4,0) give 5.
    /// Otherwise the length is summed over the navmesh path corners.
    /// </summary>
    public float GetPathDistance(Vector3 destination, Transform actorTransform, NavMeshAgent actorNavMeshAgent)
    {
        var startPosition = actorTransform.position;
        if (!actorNavMeshAgent.enabled)
        {
            return Vector3.Distance(startPosition, destination);
        }

        var navMeshPath = actorNavMeshAgent.GetPath(destination);

        var vectorPath = new VectorPath(startPosition, destination, navMeshPath.corners);

        return vectorPath.GetPathLength();
    }

    /// <summary>
    /// The opposite of the closest choice. With equal distances it also picks the end, so in a tie
    /// both methods choose the end transform.
    /// </summary>
    public void FindFarthestDestination()
    {
        if (getPlayerStartDistance() > GetPlayerEndDistance())
        {
            ItemDestination = OffLink.startTransform;
        }
        else
        {
            ItemDestination = OffLink.endTransform;
        }
    }

    private float getPlayerStartDistance()
    {
        return getStartDistance(thePlayer.GetPlayerTransformObject().TheTransform, thePlayer.ThePlayerDestinationHandler.TheNavMeshAgent);
    }

    private float getStartDistance(Transform actorTransform, NavMeshAgent actorNavMeshAgent)
    {
        return GetPathDistance(OffLink.startTransform.position, actorTransform, actorNavMeshAgent);
    }

    private float getEndDistance(Transform actorTransform, NavMeshAgent actorNavMeshAgent)
    {
        return GetPathDistance(OffLink.endTransform.position, actorTransform, actorNavMeshAgent);
    }

    private float GetPlayerEndDistance()
    {
        return getEndDistance(thePlayer.GetPlayerTransformObject().TheTransform, thePlayer.ThePlayerDestinationHandler.TheNavMeshAgent);
    }

    public Transform GetClosestDestination()
    {
        return GetClosestDestination(thePlayer.GetPlayerTransformObject().TheTransform, thePlayer.ThePlayerDestinationHandler.TheNavMeshAgent);
    }

    public Transform GetClosestDestination(Transform actorTransform, NavMeshAgent actorNavMeshAgent)
    {
        return IsDoorIn(actorTransform, actorNavMeshAgent) ? OffLink.startTransform : OffLink.endTransform;
    }

    public void FindClosestDestination()
    {
        if (IsDoorIn())
        {
            ItemDestination = OffLink.startTransform;
            DisplayDialog = StartDisplayName;
            TriggerName = StartTriggerName;
        }
        else
        {
            ItemDestination = OffLink.endTransform;
            DisplayDialog = EndDisplayName;
            TriggerName = EndTriggerName;
        }
    }

    public virtual void InteractionAction()
    {
        // Called while the player is still at the near end, so this picks the other end as the
        // target.
        FindFarthestDestination();

        thePlayer.ThePlayerDestinationHandler.SetDestination(ItemDestination);
        // TriggerName here is the near side's trigger, set by the job's earlier
        // FindClosestDestination call.
        FireFullAnimatorTriggerAction(TriggerName, TriggerName);

        // The side is still measured before the move, so the signals of the side the crossing
        // starts from are dispatched.
        if (IsDoorIn())
        {
            if (DoorInSignals != null)
            {
                DoorInSignals.OnDoorEnter.Dispatch();
            }
        }
        else
        {
            if (DoorOutSignals != null)
            {
                DoorOutSignals.OnDoorEnter.Dispatch();
            }
        }

        // EndInteractionAction runs on the next Resting entry and removes its own subscription, so
        // it fires once per crossing.
        _signalHandler.AddActionToSignal(EndInteractionAction, PlayerStateSignals.Resting.OnEnter);
    }

    public virtual void EndInteractionAction()
    {
        // Measured after the move. If the player now stands at the end side, a crossing that began
        // at the start dispatches DoorInSignals.OnDoorEnter and then DoorOutSignals.OnDoorExit.
        if (IsDoorIn())
        {
            if (DoorInSignals != null)
            {
                DoorInSignals.OnDoorExit.Dispatch();
            }
        }
        else
        {
            if (DoorOutSignals != null)
            {
                DoorOutSignals.OnDoorExit.Dispatch();
            }
        }


        if (_signalHandler != null)
        {
            _signalHandler.RemoveAll();
        }
    }

    /// <summary>
    /// Drops a pending Resting subscription if the item is torn down in the middle of a crossing.
    /// </summary>
    [Deconstruct]
    public void Deconstruct()
    {
        if (_signalHandler != null)
        {
            _signalHandler.RemoveAll();
        }
    }
}
