/*
 * Coroutine steps for integration tests of story progress. The class builds its own
 * StoryManagerImpl, wired to a private ProgressStorySignal. Tests dispatch states through that
 * signal and then assert that states are active, inactive or complete, reporting through
 * IntegrationTest.Fail. The array overloads run the single-state step for each element, one after
 * another, as nested coroutines on the host MonoBehaviour. GivenStoryProgressInitialised,
 * SaveProgress and LoadProgress only wait 0.1 s.
 */
using Beldetra.Story;
using UnityEngine;

public class StorySteps
{
    private readonly MonoBehaviour _host;
    
    /// <summary>
    /// The host runs the nested coroutines; the manager is built at once, and the field initializer
    /// has already created progressStorySignal before this body runs.
    /// </summary>
    public StorySteps(MonoBehaviour host)
    {
        _host = host;
        LoadStoryManager();
    }

    private Beldetra.Story.Model.Impl.StoryManagerImpl storyManager;

    private void LoadStoryManager()
    {
        storyManager = new Beldetra.Story.Model.Impl.StoryManagerImpl();
        // The manager gets this same signal instance, so dispatches from GivenSignalIsSent reach
        // it.
        storyManager.progressStorySignal = progressStorySignal;
        storyManager.AddProgressListener();
    }

    ProgressStorySignal progressStorySignal = new ProgressStorySignal();

    public System.Collections.IEnumerator GivenStoryProgressInitialised()
    {
        yield return new WaitForSeconds(0.1f);
    }
    string serialized = string.Empty;
    public System.Collections.IEnumerator GivenStoryProgressLoadedFromFile()
    {
        // OnConstruct is not called by LoadStoryManager; this step is the one that calls it.
        storyManager.OnConstruct();
        yield return new WaitForSeconds(0.1f);
    }

    public System.Collections.IEnumerator SaveProgress()
    {
        yield return new WaitForSeconds(0.1f);
    }

    public System.Collections.IEnumerator LoadProgress()
    {
        yield return new WaitForSeconds(0.1f);
    }
    public System.Collections.IEnumerator GivenSignalIsSent(StoryStates[] states)
    {
        foreach (var state in states)
        {
            // States are dispatched in array order, and each one's step finishes before the next
            // is sent.
            yield return GivenSignalIsSent(state).ToCoroutine(_host);
        }
    }
    public System.Collections.IEnumerator GivenSignalIsSent(StoryStates state)
    {
        progressStorySignal.Dispatch(state);
        // Yields one frame after the dispatch before the step ends.
        yield return null;
    }

    public System.Collections.IEnumerator ThenStateIsActive(params StoryStates[] states)
    {
        foreach (var state in states)
        {
            yield return ThenStateIsActive(state).ToCoroutine(_host);
        }
    }

    public System.Collections.IEnumerator ThenStateIsActive(StoryStates state)
    {
        if (!storyManager.isStateActive(state))
        {
            // The message names the state that failed the check.
            IntegrationTest.Fail(state + " was not active.");
        }
        yield return null;
    }

    public System.Collections.IEnumerator ThenStateIsInactive(params StoryStates[] states)
    {
        foreach (var state in states)
        {
            yield return ThenStateIsInactive(state).ToCoroutine(_host);
        }
    }

    public System.Collections.IEnumerator ThenStateIsInactive(StoryStates state)
    {
        // Uses the manager's own isStateInactive check rather than the negation of isStateActive.
        if (!storyManager.isStateInactive(state))
        {
            IntegrationTest.Fail(state + " was not inactive.");
        }
        yield return null;
    }

    public System.Collections.IEnumerator ThenStateIsComplete(params StoryStates[] states)
    {
        foreach (var state in states)
        {
            yield return ThenStateIsComplete(state).ToCoroutine(_host);
        }
    }

    public System.Collections.IEnumerator ThenStateIsComplete(StoryStates state)
    {
        // Checks completion, which GetTea-style conditions in the tutorial models also read
        // through isStateComplete.
        if (!storyManager.isStateComplete(state))
        {
            IntegrationTest.Fail(state + " was not complete.");
        }
        yield return null;
    }
}
