/*
 * Fluent builder over Aled's job manager that queues actions or enumerators and starts, stops or
 * clears the manager. Each method returns the maker, so calls chain, as in
 * Clear().SetDestination(t).Start(). Queued steps run only after Start.
 */
using System.Collections;
using Beldetra;
using Beldetra.Common;
using UnityEngine;

public class AledJobMaker : ActorJobMaker
{
    private readonly AledMoverId _aledMover;
    private AledJobManager _jobMan;

    public AledJobMaker(AledMoverId aledMover)
    {
        _aledMover = aledMover;
        _jobMan = _aledMover.TheAledJobManager;
    }

    public AledJobMaker Clear()
    {
        _jobMan.ClearJob();
        return this;
    }

    public AledJobMaker AutoMoveAndPosition(Transform destination,  float speed = 1f)
    {
        // The enumerator is created here, but the move happens when the job reaches this step.
        _jobMan += _aledMover.AutoMoveAndPositionPlayerTask(destination, speed);
        return this;
    }


    public AledJobMaker SetDestination(Transform destination)
    {
        // The lambda captures destination and applies it when the job reaches this step, not when
        // SetDestination is called.
        _jobMan += () => _aledMover.TheDestinationHandler.SetDestination(destination);
        return this;
    }

    public AledJobMaker Start()
    {
        _jobMan.StartJob();
        return this;
    }

    public AledJobMaker Stop()
    {
        _jobMan.StopJob();
        return this;
    }

    public AledJobMaker AddAction(System.Action action)
    {
        _jobMan += action;
        return this;
    }

    public AledJobMaker AddEnumator(IEnumerator theEnumerator)
    {
        _jobMan += theEnumerator;
        return this;
    }

    public AledJobMaker AutoTurnOnSpot()
    {
        return this;
    }
}
