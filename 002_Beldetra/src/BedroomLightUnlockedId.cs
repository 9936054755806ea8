/*
 * The mirror of the locked light: this object is shown only once HandCup is complete. On
 * construction it hides itself if HandCup is not yet done. A HandCup story-state exit turns it
 * back on. The listener is removed on destroy.
 */
using Beldetra.Story;
using Beldetra.Story.Model;
using strange.extensions.mediation.impl;
using UnityEngine;

public class BedroomLightUnlockedId : View
{
    private SignalHandler _signalHandler;

    [Inject]
    public StorySignals TheStorySignals { get; set; }

    [Inject]
    public IStoryManager StoryManager { get; set; }

    [PostConstruct]
    public void OnConstruct()
    {
        _signalHandler = new SignalHandler();
        // Registered before the object may be deactivated, so that OnUnlock can reactivate it
        // later.
        _signalHandler.AddActionToSignal<StoryStates>(OnUnlock, TheStorySignals.OnStoryStateExit);

        if (!StoryManager.isStateComplete(StoryStates.HandCup))
        {
            gameObject.SetActive(false);
        }
    }

    protected override void OnDestroy()
    {
        if (_signalHandler != null)
        {
            _signalHandler.RemoveAll();
        }

        base.OnDestroy();
    }

    /// <summary>
    /// Only a HandCup exit reactivates the object. Other states are ignored.
    /// </summary>
    public void OnUnlock(StoryStates state)
    {
        if (state == StoryStates.HandCup)
        {
            gameObject.SetActive(true);
        }
    }
}
