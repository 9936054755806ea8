/*
 * Keeps this object visible only until the HandCup story state is complete. On construction it
 * hides itself if HandCup is already done. It also listens to story-state exits and hides the
 * moment HandCup exits. The listener is removed when the object is destroyed.
 */
using Beldetra.Story;
using Beldetra.Story.Model;
using strange.extensions.mediation.impl;
using UnityEngine;

public class BedroomLightLockedId : View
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
        // The subscription is made before the object may be deactivated below.
        _signalHandler.AddActionToSignal<StoryStates>(OnUnlock, TheStorySignals.OnStoryStateExit);

        if (StoryManager.isStateComplete(StoryStates.HandCup))
        {
            gameObject.SetActive(false);
        }
    }

    protected override void OnDestroy()
    {
        // OnDestroy can run on an object whose OnConstruct never ran, and then the handler is
        // still null.
        if (_signalHandler != null)
        {
            _signalHandler.RemoveAll();
        }

        base.OnDestroy();
    }

    /// <summary>
    /// Every story-state exit arrives here. Only HandCup has any effect.
    /// </summary>
    public void OnUnlock(StoryStates state)
    {
        if (state == StoryStates.HandCup)
        {
            gameObject.SetActive(false);
        }
    }
}
