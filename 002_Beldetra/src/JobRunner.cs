/*
 * Runs a list of coroutine tasks one after another, advancing by one step per Update call. Actions
 * are wrapped as coroutines, and SignalCallbacks as coroutines that wait for their signal.
 * StartJob appends a final task that clears the running flag and then builds the RunJob
 * enumerator. SetForClearAndStop defers stopping and clearing to the next Update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Calratec;

public class JobRunner : IJobRunner
{
    /// <summary>
    /// Callbacks added as tasks, kept so ClearJob can end their signal waits.
    /// </summary>
    protected readonly List<SignalCallback> Callbacks = new List<SignalCallback>();

    protected List<IEnumerator> _jobTasks = new List<IEnumerator>();
    /// <summary>
    /// Gives Update an enumerator to advance before any StartJob; it yields once and then reports
    /// finished.
    /// </summary>
    private IEnumerator _runningJob = EmptyJob(); //Default to acting like an empty load without problems
    private bool _clearAndStopJobs;
    private bool _isRunning;

    public void AddToJob(IEnumerator jobTask)
    {
        _jobTasks.Add(jobTask);
    }

    public void AddJobAndStart(IEnumerator[] jobTasks)
    {
        // Replaces the task list rather than appending to it, and then starts it.
        _jobTasks = jobTasks.ToList();
        StartJob();
    }

    public void AddToJob(params IEnumerator[] jobTasks)
    {
        _jobTasks.AddRange(jobTasks);
    }

    public void AddToJob(params Action[] jobTasks)
    {
        foreach (Action jobTask in jobTasks)
        {
            _jobTasks.Add(jobTask.ToOnceCoroutine());
        }
    }

    public void StartJob()
    {
        _isRunning = true;
        // This task is appended to the end of the list, so IsRunning turns false only after every
        // earlier task has finished.
        AddToJob(() => {
            _isRunning = false;
        });
        _runningJob = RunJob();
    }

    public void StopJob()
    {
        _isRunning = false;
        _runningJob = EmptyJob();
    }

    public bool IsRunning()
    {
        return _isRunning;
    }

    public void ClearJob()
    {
        // Ends every registered callback's wait and removes its signal subscription, then empties
        // both lists.
        _clearAndStopJobs = false;
        _jobTasks.Clear();
        foreach (SignalCallback callback in Callbacks)
        {
            callback.AbruptStop();
        }
        Callbacks.Clear();
    }

    public void SetForClearAndStop()
    {
        _clearAndStopJobs = true;
    }

    public void Update()
    {
        if (_clearAndStopJobs)
        {
            // Stop comes before clear, so the running enumerator becomes EmptyJob and is not
            // stepped into an emptied list.
            StopJob();
            ClearJob();
        }
        else
        {
            _runningJob.MoveNext();
        }
    }

    public static IEnumerator EmptyJob()
    {
        yield return null;
    }

    private IEnumerator RunJob()
    {
        //for each task in the list of tasks
        for (var i = 0; i < _jobTasks.Count; i++)
        {
            var jobTask = _jobTasks[i];
            while (jobTask.MoveNext())
            {
                // Each step of a task costs one Update; a task that finishes on its first MoveNext
                // takes no frame, and the next task starts in the same Update.
                yield return jobTask;
            }
        }
    }

    public void AddToJob(params SignalCallback[] jobTasks)
    {
        foreach (SignalCallback callback in jobTasks)
        {
            // Make is an iterator, so its signal subscription happens only when RunJob first
            // advances this task, not when it is added.
            AddToJob(callback.Make());
            Callbacks.Add(callback);
        }
    }
}
