/*
 * Load runs the action for the current level's player state from loadSesh. The table is public and
 * starts empty, so Load does nothing until entries are added.
 */
using System;
using System.Collections.Generic;

public class RoverMiniGameActionPersistence : ActionPersister
{
    [Inject]
    public GameSession Session { get; set; }

    public Dictionary<int, Action> loadSesh = new Dictionary<int, Action>();
    public override void Load()
    {
        int levelState = Session.TheFile.NowLevel.Player.PlayerLevelState;
        
        if(loadSesh.TryGetValue(levelState, out var proc))
        {
            proc();
        }
    }
}
