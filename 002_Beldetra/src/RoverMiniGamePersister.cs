/*
 * Combines the story persister and the rover minigame persistence into one ActionPersister,
 * filling Persisters after both are injected.
 */
using System.Collections.Generic;

public class RoverMiniGamePersister : ActionPersister
{
	[Inject]
	public StoryActionPersister TheStoryActionPersister { get; set; }

	[Inject]
	public RoverMiniGameActionPersistence TheRoverMiniGameActionPersistence { get; set; }

	[PostConstruct]
	public void OnConstruct()
	{
		Persisters = new List<ActionPersister>{ TheStoryActionPersister, TheRoverMiniGameActionPersistence };
	}
}
