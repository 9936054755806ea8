/*
 * Restores the inside-ship level from the player's saved level state. Init must run before Load:
 * it initializes the level persister and builds loadSesh, which maps InsideImperialisePlayerStates
 * values to setup actions. Load looks up the current level's PlayerLevelState in that table and
 * runs the matching action. An unknown state does nothing. Only the Intro entry goes through the
 * level persister's Load and its saved player transform; the other entries put the player at fixed
 * or scene-marked poses and start seated, treadmill or airlock animations. Save hands off entirely
 * to the level persister.
 */
using System.Collections.Generic;
using Calratec;
using Calratec.Extensions;
using UnityEngine;
using strange.extensions.signal.impl;
using Beldetra.ItemCollector;
using Beldetra.Refactored;
using Beldetra.Common;
using Beldetra.Demo;
using System;
using Beldetra.Player.Move;

public class InsideImperialiseActionPersistence : ActionPersister
{
    [Inject]
    public LevelActionPersister _level { get; set; }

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
    public AirlockCinemaSignals AirlockSignals { get; set; }


    [Inject]
    public GameSession Session { get; set; }

    /// <summary>
    /// Keys are enum values cast to int, so Load can look up the raw stored PlayerLevelState with
    /// no conversion. The table stays empty until Init runs.
    /// </summary>
    public Dictionary<int, Action> loadSesh = new Dictionary<int, Action>();
    public override void Load()
    {
        var levelState = Session.TheFile.NowLevel.Player.PlayerLevelState;

        // A state that has no entry restores nothing beyond what other persisters do.
        if(loadSesh.TryGetValue((int)levelState, out var proc))
        {
            proc();
        }
    }

    public override void Save()
    {
        _level.Save();
    }

    public override void Init()
    {
        _level.Init();
        // Each Init replaces the whole table, so entries added elsewhere before this point are
        // lost.
        loadSesh = new Dictionary<int, Action>
        {
            {
                (int)InsideImperialisePlayerStates.Intro, () =>
                {
                    // Intro is the only state that restores the player from the saved transform,
                    // through the level persister.
                    _level.Load();
                }
            },
            {
                (int)InsideImperialisePlayerStates.Start, () =>
                {
                    // Start tells the intro sequence to begin in its intro state, not in the
                    // tea-spill state, and only prepares the start-up snapshot.
                    var init_intro = Finder.FindMe<InitIntroSequence>();
                    init_intro.StartInIntroState = true;
                    init_intro.StartInTeaSpillState = false;

                    TheGameSaveStateHandler.SetUpStartUpSnap();
                }
            },
            {
                (int)InsideImperialisePlayerStates.TeaSpillEnd, () =>
                {
                    // Unlike Start and Airlock, which only set up the snapshot, TeaSpillEnd
                    // performs it and then locks it before it sets the intro flags.
                    TheGameSaveStateHandler.PreformStartUpSnap();
                    TheGameSaveStateHandler.LockSnap();

                    var init_intro = Finder.FindMe<InitIntroSequence>();
                    init_intro.StartInIntroState = false;
                    init_intro.StartInTeaSpillState = true;

                    // The nav agent is switched off while the player is posed in place, here and
                    // in every later seated, treadmill or airlock state.
                    player.theTestPlayer.TheNavAgentDriver.NavAgent.enabled = false;
                    player.TheAnimatorParams.Sitting = true;
                    // Animator.Play with layer 0 and normalized time 0 starts the sitting idle
                    // state on the base layer from its first frame.
                    player.TheAnimatorParams.TheAnimator.Play(
                        new EnglishAnimatorSignals().CockpitSit_SittingIdle.GetName(), 0, 0);
                }
            },
            {
                (int)InsideImperialisePlayerStates.Sofa, () =>
                {
                    // Sofa sends the player state before the transform; CockpitShort below sends
                    // it last.
                    ThePlayerSignals.SetState.Dispatch(PlayerState.SofaSitting);
                    var position = new Vector3(-2.912065f, 0.0138702f, 2.991088f);
                    // The saved yaw is an Euler y angle in degrees, turned into a quaternion for
                    // the transform signal.
                    var rotation = new Vector3(0, 65.62846f, 0).ToQuaternion();
                    ThePlayerSignals.SetTransform.Dispatch(position, rotation);
                    player.theTestPlayer.TheNavAgentDriver.NavAgent.enabled = false;
                    player.TheAnimatorParams.SittingSofa = true;
                    player.TheAnimatorParams.TheAnimator.Play(new EnglishAnimatorSignals().SofaSit_SofaSit.GetName(), 0, 0);
                }
            },
            {
                (int)InsideImperialisePlayerStates.CockpitShort, () =>
                {
                    var position = new Vector3(-13.42937f, 0.01666641f, 1.882047f);
                    var rotation = new Vector3(0, 269.8015f, 0).ToQuaternion();
                    ThePlayerSignals.SetTransform.Dispatch(position, rotation);
                    player.theTestPlayer.TheNavAgentDriver.NavAgent.enabled = false;
                    player.TheAnimatorParams.Sitting = true;
                    player.TheAnimatorParams.TheAnimator.Play(new EnglishAnimatorSignals().CockpitSit_SittingIdle.GetName(), 0, 0);
                    // Cockpit state is set only after the pose and the animation are in place.
                    ThePlayerSignals.SetState.Dispatch(PlayerState.Cockpit);
                }
            },
            {
                (int)InsideImperialisePlayerStates.TreadmillOutro, () =>
                {
                    // Treadmill uses a fixed pose and the treadmill idle animation, the same way
                    // Sofa does.
                    ThePlayerSignals.SetState.Dispatch(PlayerState.Treadmill);
                    var position = new Vector3(-3.045933f, 0.1740513f, 0.340147f);
                    var rotation = new Vector3(0, 49.07685f, 0).ToQuaternion();
                    ThePlayerSignals.SetTransform.Dispatch(position, rotation);

                    player.theTestPlayer.TheNavAgentDriver.NavAgent.enabled = false;
                    player.TheAnimatorParams.Treadmill = true;
                    player.TheAnimatorParams.TheAnimator.Play(new EnglishAnimatorSignals().Treadmill_IdleTreadmill.GetName(), 0, 0);
                }
            },
            {
                (int)InsideImperialisePlayerStates.Airlock, () =>
                {

                    // Airlock takes its pose from the EnterImperialisePositionId object in the
                    // scene, not from fixed coordinates.
                    TheGameSaveStateHandler.SetUpStartUpSnap();
                    //INIT PLAYER
                    AirlockSignals.OnEnter.Dispatch();
                    var enterPosition = Finder.FindMe<EnterImperialisePositionId>().transform;
                    ThePlayerSignals.SetTransform.Dispatch(enterPosition.position, enterPosition.rotation);
                    player.theTestPlayer.TheNavAgentDriver.NavAgent.enabled = false;
                    // The reset-then-set pair of enter-ship parameters is applied to the player
                    // here and to the airlock door's animator below.
                    player.TheAnimatorParams.ResetEnterShip();
                    player.TheAnimatorParams.SetEnterShip();

                    //INIT Airlock Door
                    var airlockDoorACAnimatorParams = new AirlockDoorACAnimatorParams
                    {
                        TheAnimator = Finder.FindMe<AirlockDoorItemId>().GenericItem.GetAnimator()
                    };
                    var airlockDoorACParams = airlockDoorACAnimatorParams;
                    airlockDoorACParams.ResetEnterShip();
                    airlockDoorACParams.SetEnterShip();
                    // Blocks the interaction wheel and the inventory while the entry sequence
                    // plays.
                    ThePlayerSignals.SetState.Dispatch(PlayerState.BlockingInteractionWheelAndInventory);

                    // The airlock door item parents the helmet to the chest joint as the last
                    // setup step.
                    Finder.FindMe<AirlockDoorItemId>().GenericItem.PutsOnHelmetAE.ParentHelmetToChestJoint();
                }
            }
        };
    }
}
