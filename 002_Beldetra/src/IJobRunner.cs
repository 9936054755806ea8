/*
 * Declares a job runner taking enumerators, Actions or SignalCallbacks, with start, stop, clear
 * and Update calls.
 */
using System;
using System.Collections;


public interface IJobRunner {
	/// <summary>
	/// One IEnumerator argument binds here, since C# prefers unexpanded over params overloads.
	/// </summary>
	void AddToJob(IEnumerator jobTask);
	void AddJobAndStart(IEnumerator[] jobTasks);
    void AddToJob(params IEnumerator[] jobTasks);
 	void AddToJob(params Action[] jobTasks);
    void StartJob();
    void StopJob();
    void ClearJob();
	void SetForClearAndStop();
	void Update();

	void AddToJob(params SignalCallback[] jobTasks);
}
