/*
 * Loads ending-scene state by running the loadSesh action keyed by the current level's player
 * state. No matching key runs nothing, and Save and Init do nothing.
 */
using System;
using System.Collections.Generic;

public class EndingSceneActionPersister : ActionPersister
{
    [Inject]
    public GameSession Session { get; set; }

    public Dictionary<int,Action> loadSesh = new Dictionary<int, Action>(); 

    public override void Load()
    {
        var playerState = Session.TheFile.NowLevel.Player.PlayerLevelState;
        

        Action retrieveAction;
        if (loadSesh.TryGetValue(playerState, out retrieveAction))
        {
            retrieveAction();
        }
    }

    public override void Save()
    { 

    }

    public override void Init()
    { 
        
    }
}
