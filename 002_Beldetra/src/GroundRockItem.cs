/*
 * Shared behaviour for the six numbered rocks, which differ only in their Id override. Looking and
 * interacting both run ExamineRock, which picks a dialogue from how many rocks RockManager has
 * recorded, then records this one. Interacting also fires the animator trigger and, for two camera
 * locations, dispatches the matching rock signal and player state that the rock camera mediators
 * listen for.
 */
using System;
using Assets.Beldetra.IoC.Cinema.Common;
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.Refactored;
using UnityEngine;
using Beldetra.InteractiveItem;

public class GroundRockItem : InteractiveItem
{
    [Inject]
    public RockSignals RockSignals { get; set; }

    [Inject]
    public IRockManager RockManager { get; set; }

    public DTOwner FirstRockDialogue
    {
        get { return ((IGroundRock) TheId).FirstRockDialogue; }
    }

    public DTOwner SecondRockDialogue
    {
        get { return ((IGroundRock) TheId).SecondRockDialogue; }
    }

    public DTOwner ThirdRockDialogue
    {
        get { return ((IGroundRock) TheId).ThirdRockDialogue; }
    }

    public virtual int Id
    {
        get { return 0; }
    }

    private Location CameraLocation
    {
        get { return ((IGroundRock) TheId).CameraLocation; }
    }

    protected override void animatorLauncher()
    {
        ExamineRock();

        FireFullAnimatorTriggerAction(TriggerName, TriggerName);

        // The rock signal goes out before the state change, so the view is already placed and
        // aimed when its mediator reacts to the state. Other locations dispatch neither.
        if (CameraLocation == Location.LandingZone)
        {
            RockSignals.InteractWithLandingZoneRock.Dispatch(GetLookAtTransform());
            ThePlayerSignals.SetState.Dispatch(PlayerState.LandingZoneRock);
        }
        else if (CameraLocation == Location.NomansLand)
        {
            RockSignals.InteractWithNomansLandRock.Dispatch(GetLookAtTransform());
            ThePlayerSignals.SetState.Dispatch(PlayerState.NomansLandRock);
        }
    }

    public override void OnLook()
    {
        theGameSignals.ItemInteract.Dispatch(this, InteractionType.Examine);

        ItemsExaminedManager.ExamineItem(this);

        ExamineRock();
    }

    /// <summary>
    /// The count is read before RockManager.ExamineRock records this Id. Example: with rocks 2 and
    /// 5 already recorded, a first look at rock 3 sees count 2 and plays the third dialogue. A
    /// fourth new rock plays nothing, and a repeat look at rock 2 plays the item's own Dialogue if
    /// it has one.
    /// </summary>
    private void ExamineRock()
    {
        if (!RockManager.RocksExamined.ExaminedIds.Contains(Id))
        {
            if (RockManager.RocksExamined.Count == 0)
            {
                FirstRockDialogue.Play();
            }
            else if (RockManager.RocksExamined.Count == 1)
            {
                SecondRockDialogue.Play();
            }
            else if (RockManager.RocksExamined.Count == 2)
            {
                ThirdRockDialogue.Play();
            }
        }
        else if (Dialogue != null)
        {
            Dialogue.PlayInteract();
        }

        RockManager.ExamineRock(Id);
    }
}
