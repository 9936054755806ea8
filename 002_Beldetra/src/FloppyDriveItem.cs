/*
 * A floppy drive item whose interaction plays its animation together with its dialogue. Init,
 * called by the factory, builds an animator machine for the pivot animator and binds the
 * EjectFloppy dialogue signal. The machine is then ticked from the item's update and late update.
 * Ejecting turns the light off and inserting turns it green.
 */
using System;
using UnityEngine;
using Beldetra.InteractiveItem;
using Beldetra.Common;
using Beldetra.Story;
using Beldetra.Player.Move;
using Calratec;

public class FloppyDriveItem : InteractiveItem
{
    private readonly SignalHandler _signalHandler = new SignalHandler();

    [Inject]
    public FloppyDisk TheFloppyDisk { get; set; }

    public FloppyDriveACAnimatorSignals TheAnimatorSignals = new FloppyDriveACAnimatorSignals();

    /// <summary>
    /// The factory sets this before Init.
    /// </summary>
    public FloppyDriveLightId lightId;
    public Animator pivotAnimator;

    public AnimatorMachine TheAnimatorMachine;

    public FloppyDriveItem()
    {
        SpecialState = 0;

        OnInteraction = () =>
        {
            var tasks = new ItemTasks(this).ClearJob();
            tasks.InteractTaskWithDialogue(BlankAnimatorLauncher, Dialogue, true);
            tasks.StartJob();
        };
    }
    
    void BlankAnimatorLauncher()
    {
        AnimatorPlayAction();
    }

    public void EjectFloppy()
    {
        // Ejecting with no disk in the drive does nothing: the story does not progress and the
        // light stays as it is.
        if(TheFloppyDisk.isInDrive())
        {
            TheFloppyDisk.Eject();
            ProgressStory.Dispatch(StoryStates.EjectFloppy);
            TheId.FindId<FloppyDriveLightId>().TurnOff();
        }
    }

    public void InsertFloppy()
    {
        TheId.FindId<FloppyDriveLightId>().TurnGreen();
    }

    public void Init()
    {
        TheAnimatorMachine = new AnimatorMachine(pivotAnimator, TheAnimatorSignals.GetStateList());
        _signalHandler.AddActionToSignal<Action>(callback => EjectFloppy(), theDialogueSignalNodeSignals.EjectFloppy);
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        // The machine is null until Init runs, so updates before then skip it.
        if(TheAnimatorMachine != null)
        {
            TheAnimatorMachine.Update();
        }
    }

    public override void OnLateUpdate()
    {
        base.OnLateUpdate();
        if(TheAnimatorMachine != null)
        {
            TheAnimatorMachine.LateUpdate();
        }
    }
}
