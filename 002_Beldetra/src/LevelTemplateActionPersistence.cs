/*
 * Picks what to restore on load from the player's level-state number stored in the session file.
 * Init initializes the level persister and builds the lookup table, so Load finds nothing until
 * Init has run. Save always forwards to the level persister.
 */
using System.Collections.Generic;
using Beldetra.Player.Move;
using Beldetra.Refactored;
using Calratec.InputManager;
using Assets.Beldetra.IoC.Cinema.Common;
using strange.extensions.injector.api;
using Calratec;
using Beldetra.ItemCollector;

public class LevelTemplateActionPersistence : ActionPersister
{
	/// <summary>
	/// Empty until Init replaces it, so an earlier Load does nothing.
	/// </summary>
	public Dictionary<int, System.Action> loadSesh = new Dictionary<int, System.Action>();

	public LevelTemplateActionPersistence()
	{
	}

    [Inject]
    public LevelActionPersister _level
    {
        get;
        set;
    }

    [Inject]
    public GameSession Session
    {
        get;
        set;
    }

    [Inject]
    public IPlayerMoveMono player
    {
        get;
        set;
    }

    [Inject]
    public PlayerSignals ThePlayerSignals
    {
        get;
        set;
    }

    [Inject]
    public InteractionWheelSignals TheInteractionWheelSignals
    {
        get;
        set;
    }

    [Inject]
    public PlayerItemCollectorSignals theItemCollectorSignals
    {
        get;
        set;
    }

    public override void Load()
    {
        var LevelState = Session.TheFile.NowLevel.Player.PlayerLevelState;

        // An unlisted state such as 7 finds no entry and loads nothing, with no exception.
        if (loadSesh.TryGetValue(LevelState, out System.Action value))
        {
            value();
        }
    }

    public override void Save()
    {
        _level.Save();
    }

    public override void Init()
    {
        _level.Init();
        // Every Init builds a fresh table; a repeated key in this initializer would make
        // Dictionary.Add throw.
        loadSesh = new Dictionary<int, System.Action>()
        {
            {
                0, () =>
                {
                    // State 0 is the only entry that restores anything; entries 1 to 5 run
                    // nothing.
                    _level.Load();
                }
            },
            {
                1, () =>
                {
                }
            },
            {
                2, () =>
                {

                }
            },
            {
                4, () =>
                {

                }
            },
            {
                3, () =>
                {

                }
            },
            {
                5, () =>
                {

                }
            }
        };
    }
    
}
