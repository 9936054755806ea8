/*
 * Scripts the player's InteractionGags_Paperclip animation when the clip is used on the floppy
 * drive. At 0.21 the active grab item is moved to the right hand, at 0.28 the paper-clip dialogue
 * starts and at 0.69 the EjectFloppy signal fires. At 0.91 the clip is returned to holding and
 * added to inventory in its changed form. It is then dropped from the item collector, the use
 * animation signal fires and the clip is marked Removed. useEnd relies on the clip cached by
 * grabItemToRightHand.
 */
using UnityEngine;
using Beldetra.Common;
using Beldetra.Player.Move;
using Calratec.DialogueTrees;
using Beldetra.InteractiveItem.StandardItem;

public class PaperClipUsedOnComputerAE : AnimationEventHandler
{
    [Inject]
    public IPlayerMoveMono ThePlayer { get; set; }

    [Inject]
    public DialogueSignalNodeSignals theDialogueSignalNodeSignals { get; set; }

    [Inject]
    public Calratec.InputTest.InventorySignals TheInventorySignals { get; set; }

    GrabbableItem _paperClip;

    public override void Init()
    {
        SetLayer(0);
        SetAnimator(ThePlayer.TheUnityAnimator);
        SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_Paperclip);
        // Callbacks are registered out of offset order; grabItemToRightHand at 0.21 is the
        // earliest point.
        Add(0.28f, StartDialogue);
        Add(0.21f, grabItemToRightHand);
        Add(0.69f, EjectDisk);
        Add(0.91f, useEnd);
        InitPost();
    }

    void StartDialogue()
    {
        Finder.FindMe<PaperClipUseDialogue>().Play();
    }

    void EjectDisk()
    {
        // Dispatched with an empty callback, so this handler takes no follow-up action.
        theDialogueSignalNodeSignals.EjectFloppy.Dispatch(() => {});
    }

    void useEnd()
    {
        _paperClip.ReturnItemToHolding(false);
        _paperClip.AddChangedItemToInventory();

        ItemCollector.RemoveItem.Dispatch(_paperClip.ItemCollider);
        TheInventorySignals.PlayUseActiveItemAnimation.Dispatch();
        _paperClip.TheState = StandardItem.ItemState.Removed;
    }



    [Inject]
    public Beldetra.ItemCollector.PlayerItemCollectorSignals ItemCollector { get; set; }
	
    void grabItemToRightHand() {
        
        // Cached here for useEnd; the pivot comes from the marker under PaperClipItemId, the hand
        // from EnglishRightHandId.
        _paperClip = TheInventorySignals.GetActiveGrabItem();

        Transform pivot;
        pivot = Finder.FindId<PaperClipItemId>().FindItemComponentId<PaperClipEnglishPivotId>().transform;
        Transform hand = Finder.FindId<EnglishRightHandId>().transform;

        _paperClip.SetActivePivot (pivot, hand);
    }
}
