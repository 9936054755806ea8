/*
 * Configures a ClawMachineItem when Make is called. It first wires signal handlers: leaving the
 * lab zone despawns the frogs and entering respawns them, and bicycle and claw machine signals
 * drive frog sleep, catching, taking and dialogue playback. It then applies the standard item
 * setup, the names, the colliders and the interaction and examination callbacks. The FrogSpawner
 * is looked up on first use and cached, so spawner calls need one present in the scene.
 * MakePostItems and MakePostLoad do nothing.
 */
using System;
using UnityEngine;
using Beldetra.InteractiveItem;
using Beldetra.Common;
using Beldetra.Achievements;

public class ClawMachineFactory : IItemFactory
{
    /// <summary>
    /// Holds the signal subscriptions created in Make, which is the only place it is assigned.
    /// </summary>
    private SignalHandler theSignalHandler;
    private readonly ClawMachineItem _item;

    #region FrogSpawner

    private FrogSpawner _frogSpawner;
    
    #endregion 
    
    public ClawMachineFactory(ClawMachineItem item)
    {
        _item = item;
    }
    public IBeldetraItem Item { get { return _item; } }
    public void Make()
    {
        theSignalHandler = new SignalHandler();
        // Exit destroys the frogs; entry spawns a fresh set only when none remain (see
        // RespawnFrogs).
        theSignalHandler.AddActionToSignal(DespawnFrogs, _item.labZoneSignal.OnExit);
        theSignalHandler.AddActionToSignal(RespawnFrogs, _item.labZoneSignal.OnEnter);

        theSignalHandler.AddActionToSignal(PutFrogsToSleep, _item.TheBicycleSignals.TriggerFrogSleep);
        theSignalHandler.AddActionToSignal(ClawClosedWithoutFrog, _item.TheClawMachineSignals.ClawClosedWithoutFrog);
        theSignalHandler.AddActionToSignal(_item.CatchFrog, _item.TheClawMachineSignals.CatchFrog);
        theSignalHandler.AddActionToSignal(_item.TakeFrog, _item.TheClawMachineSignals.TakeFrog);
        theSignalHandler.AddActionToSignal(() => {
            _item.TheId.FindMe<ClawMachineFailDialogue>().Play();
        }, _item.TheClawMachineSignals.Fail);
        theSignalHandler.AddActionToSignal(() => {
            _item.TheId.FindMe<ClawMachineCatchDialogue>().Play();
        }, _item.TheClawMachineSignals.FrogGripped);

        // Runs before the assignments below, so any value it gives TriggerName, DisplayName,
        // IsMetal or the colliders is overwritten here.
        new ItemFactory(_item).MakeStandardItem();
        _item.TriggerName = "ClawMachineOff";
        _item.DisplayName = "Frog Tank".ToUpper();
        _item.IsMetal = true;

        // Both colliders come from child components marked by id types; CatchFrog disables these
        // same two references and TakeFrog re-enables them.
        _item.ItemCollider = _item.TheId.FindItemComponentId<ItemColliderId>().GetComponent<Collider>();
        _item.MouseCollider = _item.TheId.FindItemComponentId<ItemMouseColliderId>().GetComponent<Collider>();
        _item.OnInteraction = () =>
        {
            // With coins combined, the player is auto-moved to ItemDestination and positioned. A
            // one-shot step then disables the item animator and either hands over the frog, if the
            // inventory holds it, or sets the player's ClawMachine animator parameter. Without
            // coins, the no-coins dialogue job runs instead.
            if (_item.StoryManager.isStateComplete(Beldetra.Story.StoryStates.CombineCoinsWithClawMachine))
            {
                _item.TheJobManager.AddJobAndStart (new System.Collections.IEnumerator[] { 
                    _item.ThePlayerSignals.AutoMoveTask.Invoke(_item.ItemDestination),
                    _item.ThePlayerSignals.AutoPositionTask.Invoke(),
                    new System.Action(delegate { 
                        _item.GetAnimator().enabled = false;
                        if (_item.SlotManager.HasItem(_item.FrogItem)) 
                        {
                            _item.InteractWithFrog ();
                        }
                        else
                        {
                            _item.thePlayer.TheAnimatorParams.ClawMachine = true;
                        }
                    }).ToOnceCoroutine()
                });
            }
            else
            {
                _item.InteractNoCoins ();
            }
        };
        _item.OnExamination = () =>
        {
            // Sleeping frogs get a dedicated examine line; otherwise the regular examine dialogue
            // plays, and nothing plays if Dialogue is null.
            if(_item.AreFrogsSleeping())
            {
                new ItemJobs(_item).InteractJob(() => ((ClawMachineItemId)_item.TheId).ExamineFrogsAsleep.Play());
            }
            else
            {
                new ItemJobs(_item).InteractJob(() => {
                    if(_item.Dialogue != null)
                    {
                        _item.Dialogue.PlayExamine();
                    }
                });
            }
        };
        // ClawMachineItem.OnUpdate reads this calculator every frame and skips drowsiness while it
        // is null; RespawnFrogs resets it before spawning.
        _item.DrowsinessCalc = new FrogDrowsinessCalc(_item.ProgressStory, _item.TheBicycleSignals);
    }

    /// <summary>
    /// Reports a failed frog achievement only when the claw closed empty while the frogs were
    /// asleep; an empty grab on awake frogs does nothing here.
    /// </summary>
    private void ClawClosedWithoutFrog()
    {
        if(TheFrogSpawner.AreFrogsSleeping)
        {
            _item.AchievementManager.FailFrog();
        }
    }
    
    #region FrogSpawner

    /// <summary>
    /// A null lookup result is not cached, so the search repeats on the next access.
    /// </summary>
    private FrogSpawner TheFrogSpawner
    {
        get
        {
            if (_frogSpawner == null)
            {
                _frogSpawner = Finder.FindId<FrogSpawner>();
            }
            return _frogSpawner;
        }
    }

    public void DespawnFrogs()
    {
        TheFrogSpawner.DespawnFrogs();
    }

    /// <summary>
    /// Because exiting clears the frogs, a normal exit-then-enter always respawns, with drowsiness
    /// reset before the spawn.
    /// </summary>
    public void RespawnFrogs()
    {
        if(!TheFrogSpawner.HasFrogs())
        {
            _item.DrowsinessCalc.Reset();
            TheFrogSpawner.SpawnFrogs();
        }
    }

    public void PutFrogsToSleep()
    {
        TheFrogSpawner.PutFrogsToSleep();
    }
    
    #endregion 

    public void MakePostItems()
    {
    }   
    
    public void MakePostLoad()
    {
    }
}
