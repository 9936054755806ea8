/*
 * Decides what using the floppy disk on Aled does, from story state. Setup stores the disk and its
 * target and must run before StartJob. During HandDrivers, it initialises two animation-event
 * handlers and points the useable-item utility at the disk, so both characters play HandFloppy and
 * the dialogue runs. Other states only play a dialogue.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Dialogue;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;
using Beldetra.Story;
using UnityEngine;

namespace Assets.Scripts.Items
{

public class FloppyDiskUsedOnAled
{
    private GrabbableItem _item;
    private StandardItem _usedOnItem;

    [Inject]
    public FloppyDiskRemoveFromAledAE TheFloppyDiskRemoveFromAledAE { get; set; }

    [Inject]
    public FloppyDiskUsedOnAledAE TheFloppyDiskUsedOnAledAE { get; set; }

    [Inject]
    public UseableItem TheUseableItem { get; set; }

    public void Setup(IBeldetraItem usedOnItem, GrabbableItem item)
    {
        // The target becomes null if it is not a StandardItem; that null is passed on to the
        // in-position use.
        _usedOnItem = usedOnItem as StandardItem;
        _item = item;
    }	

    public void StartJob()
    {
        initJob();
    }	

    void initJob()
    {		
        // Branches are checked in order and the first match wins. HandDrivers active comes first,
        // then WakeUpAled active, then HandController complete, and the default use dialogue last.
        if (_item.StoryManager.isStateActive(StoryStates.HandDrivers))
        {
            TheFloppyDiskRemoveFromAledAE.Init();
            TheFloppyDiskUsedOnAledAE.Init();

            var utility = TheUseableItem;			
            // The special action plays HandFloppy on the player's animator and on Aled's child
            // animator "AJ", then the floppy's dialogue.
            utility.SpecialStandardActions = new List<Action> { () => 					
                {					
                    Finder.FindMe<PlayerMoveMono>().theTestPlayer.aniParams.TheAnimator.Play("HandFloppy");
                    Finder.FindId<AledItemId>().FindMe<Animator>("AJ").Play("HandFloppy");
                    _item.TheId.FindMe<FloppyDiskUseOnAledDialogue>().Play();	
                } 
            };


            utility.PlayerTriggerName = string.Empty;
            utility.GrabItemToUse = _item;
            utility.OnUse(_item.ItemDestination);

            // The item keeps a reference to the utility that drives its current use.
            _item._useableItemMono = utility;

            // The job is cleared so that only the in-position use is queued.
            utility.TheJobManager.ClearJob();
            utility.TheJobManager.AddToJob(() => utility.OnUseInPositionAction(_item, _usedOnItem));
            utility.TheJobManager.StartJob();
        }
        else if (_item.StoryManager.isStateActive(StoryStates.WakeUpAled))
        {
            _item.TheId.FindMe<FloppyDiskUseSleepingAled>().Play();
            return;
        }	
        else if (_item.StoryManager.isStateComplete(StoryStates.HandController))
        {
            _item.TheId.FindMe<EmptyFloppyUseOnAled>().Play();
            return;
        }	
        else
        {
            _item.Dialogue.PlayUse();
        }		
    }
}
}
