/*
 * Once injection has finished, this fills the inherited Persisters list with the player persister
 * as its only entry.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;

public class LevelActionPersister : ActionPersister
{
    [Inject]
    public PlayerActionPersister PlayerActionPersister { get; set; }

    [PostConstruct]
    public void OnConstruct()
    {
        Persisters = new List<ActionPersister>
        {
            PlayerActionPersister
        };
    }
}
