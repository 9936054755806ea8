/*
 * Wraps a main JobRunner and an interrupt runner. Update advances only the interrupt runner while
 * it runs, which pauses the main runner. All add, start, stop and clear calls go to the main
 * runner. The + operators add a task and return the manager cast to T, so `manager += task` keeps
 * the concrete type. StartJob records a name that ToString returns.
 */
using System;
using System.Collections;
using System.Text;

public class JobManager<T> : IJobRunner where T : JobManager<T>
{
    /// <summary>
    /// Holds the last name given to StartJob; the parameterless StartJob sets it to empty.
    /// </summary>
    private string _currentJob = string.Empty;

    public JobRunner TheJobRunner = new JobRunner();
    public JobRunner TheJobInterupt = new JobRunner();

    public void AddToJob(IEnumerator jobTask)
    {
        TheJobRunner.AddToJob(jobTask);
    }

    public void AddJobAndStart(params IEnumerator[] jobTasks)
    {
        TheJobRunner.AddJobAndStart(jobTasks);
    }

    public void AddToJob(params IEnumerator[] jobTasks)
    {
        TheJobRunner.AddToJob(jobTasks);
    }

    public void AddToJob(params Action[] jobTasks)
    {
        TheJobRunner.AddToJob(jobTasks);
    }

    public void StartJob()
    {
        StartJob(string.Empty);
    }

    public void StartJob(string jobName)
    {
        _currentJob = jobName;
        TheJobRunner.StartJob();
    }

    public void StopJob()
    {
        TheJobRunner.StopJob();
    }

    public void ClearJob()
    {
        TheJobRunner.ClearJob();
    }

    public void SetForClearAndStop()
    {
        TheJobRunner.SetForClearAndStop();
    }

    public void Update()
    {
        // On any frame the interrupt runner is running, the main runner is not advanced at all.
        if (TheJobInterupt.IsRunning())
        {
            TheJobInterupt.Update();
        }
        else
        {
           TheJobRunner.Update();
        }
    }
    
    
    public void AddToJob(params SignalCallback[] jobTasks)
    {
        TheJobRunner.AddToJob(jobTasks);
   }

    public static T operator +(JobManager<T> jobManager, IEnumerator[] jobTasks)
    {
        jobManager.AddToJob(jobTasks);
        // The cast gives the concrete manager when the object is a T, as PlayerJobManager is;
        // otherwise it gives null.
        return jobManager as T;
    }

    public static T operator +(JobManager<T> jobManager, Action action)
    {
        jobManager.AddToJob(action);
        return jobManager as T;
    }

    public static T operator +(JobManager<T> jobManager, IEnumerator jobTask)
    {
        jobManager.AddToJob(jobTask);
        return jobManager as T;
    }

    public static T operator +(JobManager<T> jobManager, SignalCallback signalCallback)
    {
        jobManager.AddToJob(signalCallback);
        return jobManager as T;
    }

    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append(_currentJob);
        return sb.ToString();
    }
}
