/*
 * Once injection has finished, this fills the inherited Persisters list with the injected story,
 * item and achievement persisters, in that order, so the file-level persister groups those three.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;

public class FileActionPersister : ActionPersister
{
    [Inject]
    public StoryActionPersister StoryActionPersister { get; set; }

    [Inject]
    public ItemActionPersister ItemActionPersister { get; set; }

    [Inject]
    public AchievementActionPersister AchievementActionPersister { get; set; }

    [PostConstruct]
    public void OnConstruct()
    {
        Persisters = new List<ActionPersister>
        {
            StoryActionPersister,
            ItemActionPersister,
            AchievementActionPersister,
        };
    }
}
