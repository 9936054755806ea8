/*
 * Combines the story and achievement persisters into this persister's list once both have been
 * injected.
 */
using System.Collections.Generic;
using Beldetra.Story;
using strange.extensions.context.api;

public class CockpitSimPersister : ActionPersister
{
    [Inject]
    public StoryActionPersister TheStoryActionPersister { get; set; }

    [Inject]
    public AchievementActionPersister AchievementActionPersister { get; set; }

    [PostConstruct]
    public void OnConstruct()
    {
        // This must run after injection, which PostConstruct ensures, or the list would hold
        // nulls.
        Persisters = new List<ActionPersister>() { TheStoryActionPersister, AchievementActionPersister };
    }
}
