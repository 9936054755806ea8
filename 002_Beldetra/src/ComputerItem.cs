/*
 * Interacting clears the item's job and runs a fresh one that plays the dialogue interaction.
 * SaveDrivers, wired to the dialogue signal by ComputerFactory, advances the story, stops the game
 * and blocks the wheel and inventory. It then queues the save-drivers task followed by a closing
 * step. That step ejects the floppy, installs drivers from the disk, restarts the game, restores
 * the Normal state and finally invokes the caller's callback.
 */
using System;
using Beldetra.Common;
using Beldetra.Refactored;
using Beldetra.Story;
using strange.extensions.context.api;
using UnityEngine;

public class ComputerItem : InteractiveItem
{
    [Inject]
    public ScreenSaverAE TheScreenSaverAE { get; set; }

    public ComputerItem()
    {
        OnInteraction = () =>
        {
            ItemTasks itemTasks = new ItemTasks(this);
            
            itemTasks.ClearJob();
            itemTasks.InteractTaskWithDialogue(animatorLauncher, Dialogue, true);
            itemTasks.StartJob();
        };
    }

    void BlankAnimatorLauncher()
    {
        AnimatorPlayAction();
    }

    public void SaveDrivers(Action callback)
    {
        ProgressStory.Dispatch(StoryStates.SaveDrivers);
        
        theGameSignals.StopGame.Dispatch();
        ThePlayerSignals.SetState.Dispatch(PlayerState.BlockingInteractionWheelAndInventory);
        TheJobManager.ClearJob();
        TheJobManager += SaveDriversTask.SaveDrivers();
        TheJobManager += () =>
        {
            ((FloppyDriveItem)Finder.FindId<FloppyDriveItemId>().Item).EjectFloppy();
            Finder.FindId<FloppyDiskItemId>().GenericItem.InstallDrivers();
            theGameSignals.StartGame.Dispatch();
            ThePlayerSignals.SetState.Dispatch(PlayerState.Normal);
            callback();
        };
        TheJobManager.StartJob();
    }
}
