/*
 * Restores the outside-ship level from the current level's saved player state. Init initializes
 * the level persister and fills loadSesh with setup actions for each state. Load runs the action
 * for PlayerLevelState when one exists, and Save hands off to the level persister. InitPostLoad
 * must run after Load: it rechecks the ladder button position and, when the Intro action set the
 * flag, sends the Aled mover to its changed destination.
 */
using System.Collections.Generic;
using Calratec;
using Beldetra.Player.Move;
using strange.extensions.signal.impl;
using Beldetra.ItemCollector;
using Beldetra.Refactored;
using UnityEngine;
using Beldetra.Common;
using System;

public class OutsideImperialiseActionPersistence : ActionPersister
{
    [Inject]
    public LevelActionPersister _level { get; set; }

    [Inject]
    public GameSession Session { get; set; }

    [Inject]
    public IPlayerMoveMono player { get; set; }

    [Inject]
    public PlayerSignals ThePlayerSignals { get; set; }

    [Inject]
    public InteractionWheelSignals TheInteractionWheelSignals { get; set; }

    [Inject]
    public PlayerItemCollectorSignals theItemCollectorSignals { get; set; }

    [Inject]
    public GameSaveStateHandler TheGameSaveStateHandler { get; set; }
    
    [Inject]
    public ImperialiseOutsideItemSignals impOutItemSignals { get; set; }

    public Dictionary<int, Action> loadSesh = new Dictionary<int, Action>();
    /// <summary>
    /// Set to true only by the Intro action when Aled's special state is None, and read in
    /// InitPostLoad.
    /// </summary>
    private bool _setChangeDestination;

    public override void Load()
    {
        int levelState = Session.TheFile.NowLevel.Player.PlayerLevelState;
        
        // An unknown state runs nothing.
        if(loadSesh.TryGetValue(levelState, out var proc))
        {
            proc();
        }
    }
    public override void InitPostLoad()
    {

        // The ladder check runs after every load, whatever the state.
        Finder.FindMe<OutsideLadderId>().ButtonPositionCheck();
        if (_setChangeDestination)
        {
            Finder.FindMe<AledMoverId>().SetAledToChangedDestination();
        }
    }
    
    public override void Save()
    {
        _level.Save();
    }


    public override void Init()
    {
        _level.Init();
        loadSesh = new Dictionary<int, Action>
        {
            {
                (int)OutsideImperialisePlayerStates.Intro, () =>
                {
                    var messageItem = impOutItemSignals.GetItem();
                    // Puts the message item's animator on its open idle state at layer 0, time 0,
                    // before the level persister restores the player.
                    messageItem.GetAnimator().Play(new ImperialiseOutsideACAnimatorSignals().BaseLayer_OpenIdle.GetName(), 0, 0f);
                    
                    _level.Load();
                    
                    // The item's stored special state is cast to Aled's enum; only None sets the
                    // destination flag.
                    AledOutsideItemId.SpecialStates specialState = (AledOutsideItemId.SpecialStates)Finder.FindMe<AledOutsideItemId>().GenericItem.SpecialState;
                    if (specialState == AledOutsideItemId.SpecialStates.None)
                    {
                        _setChangeDestination = true;
                    }
                    
                    
                }
            },       {
                (int)OutsideImperialisePlayerStates.StartInEnterLand, () =>
                {
                    // StartInEnterLand puts the player at the exit airlock destination, plays the
                    // landing and sends the first-time outside start signal.
                    var getImperialiseOutsideItem = impOutItemSignals.GetItem();
                    ThePlayerSignals.SetTransform.Dispatch(getImperialiseOutsideItem.ExitAirlockDestination.position, getImperialiseOutsideItem.ExitAirlockDestination.rotation);
                    player.theTestPlayer.TheNavAgentDriver.NavAgent.enabled = false;

                    getImperialiseOutsideItem.PlayLanding();

                    impOutItemSignals.StartOutsideImperialiseFirstTime.Dispatch();
                    TheGameSaveStateHandler.SetUpStartUpSnap();

                    ThePlayerSignals.SetState.Dispatch(PlayerState.BlockingInteractionWheelAndInventory);
                    
                   var aledMover = Finder.FindMe<AledMoverId>();
                    
                    // The Aled mover is placed at the same position and rotation as the player.
                    aledMover.SetPosition(getImperialiseOutsideItem.ExitAirlockDestination.position);
                    aledMover.SetRotation(getImperialiseOutsideItem.ExitAirlockDestination.rotation);
                    
                    var aledOutsideItem = Finder.FindMe<AledOutsideItemId>().GenericItem;
                    // Both the item and mouse colliders are turned off on the Aled item and the
                    // ship's outside item in this state.
                    aledOutsideItem.ItemCollider.enabled = false;
                    aledOutsideItem.MouseCollider.enabled = false;
                    var importItem = Finder.FindMe<ImperialiseOutsideItemId>().GenericItem;
                    importItem.ItemCollider.enabled = false;
                    importItem.MouseCollider.enabled = false;
                    
                }
            },
            {
            (int)OutsideImperialisePlayerStates.KitchenSitRollerFirst, () =>
            {
                // KitchenSitRollerFirst uses the same player pose but sets the ship open through
                // its params instead of playing the landing. It dispatches the non-first-time
                // start signal.
                var getImperialiseOutsideItem = impOutItemSignals.GetItem();
                ThePlayerSignals.SetTransform.Dispatch(getImperialiseOutsideItem.ExitAirlockDestination.position, getImperialiseOutsideItem.ExitAirlockDestination.rotation);
                player.theTestPlayer.TheNavAgentDriver.NavAgent.enabled = false;
                getImperialiseOutsideItem.TheParams.Open = true;
                impOutItemSignals.StartOutsideImperialise.Dispatch();
                TheGameSaveStateHandler.SetUpStartUpSnap();
                ThePlayerSignals.SetState.Dispatch(PlayerState.BlockingInteractionWheelAndInventory);
                // The Aled mover is sent to the supply crate item's destination.
                Finder.FindMe<AledMoverId>().SetTo(Finder.FindMe<SupplyCrateItemId>().GenericItem.Destination);
                
            }
        }
            
        };
    }
}
