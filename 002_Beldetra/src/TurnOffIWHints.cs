/*
 * Deactivates its GameObject once the GetTea story state is reached. Construction checks for
 * GetTea already complete, then a listener catches it being entered later.
 */
using UnityEngine;
using Calratec.InputManager;
using Beldetra.Story;
using Beldetra.Story.Model;
using Beldetra.Common;
using strange.extensions.mediation.impl;

public class TurnOffIWHints: View
{

    [Inject]
    public StorySignals TheStorySignals { get; set; }

    [Inject]
    public IStoryManager storyManager { get; set; }

    [PostConstruct]
    public void OnConstruct()
    {
        // check if the tea has been had
        if( storyManager.isStateComplete(StoryStates.GetTea) )
        {
            HideHints();
        }

        TheStorySignals.OnStoryStateEnter.AddListener(OnProgressStory);
    }

    public void OnDestroy()
    {
        // Guards the case where the object is destroyed before injection set the signals.
        if (TheStorySignals != null) 
        {
            TheStorySignals.OnStoryStateEnter.RemoveListener(OnProgressStory);
        }
    }

    void OnProgressStory(Beldetra.Story.StoryStates storyStates)
    {
        if (storyStates == StoryStates.GetTea) 
        {
            HideHints();
        }
    }

    void HideHints()
    {
        gameObject.SetActive(false);
    }
}
