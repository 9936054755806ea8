/// <summary>
/// Composite persister whose calls forward, in order, to the injected story, ending-scene and
/// achievement persisters, which are listed once injection has finished.
/// </summary>
public class EndingPersistance : ActionPersister
{
    [Inject]
    public StoryActionPersister TheStoryActionPersister { get; set; }

    [Inject]
    public EndingSceneActionPersister EndActionPersistence { get; set; }

    [Inject]
    public AchievementActionPersister AchievementActionPersister { get; set; }

    [PostConstruct]
    public void OnConstruct()
    {
        Persisters = new System.Collections.Generic.List<ActionPersister>() { TheStoryActionPersister, EndActionPersistence, AchievementActionPersister};
    }
}
