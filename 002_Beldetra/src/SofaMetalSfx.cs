/*
 * Plays the sofa's animation sound only until the coin story state completes, as the sofa's metal
 * flag does.
 */
using Beldetra.Story.Model;
using UnityEngine;

public class SofaMetalSfx : AnimationSFX
{
    [Inject]
    public IStoryManager StoryManager { get; set; }
    
    protected override bool Condition()
    {
        return !StoryManager.isStateComplete(Beldetra.Story.StoryStates.FindCoins);
    }
}
