/*
 * Runs the frog item, whose SpecialState encodes its cheese: 0 plain, 1 cheddar, 2 swiss. Each
 * combine method sets that value, shows the matching cheese model and swaps the icon. Using the
 * frog on Antoine places the player, then plays a dialogue chosen by the state; once it completes,
 * the encounter retreats, or for swiss moves forward and the item is removed. The animation
 * handlers call back into Pickup, Collect, SetDown and SetDestination, and the mover resets the
 * frog when it arrives.
 */
using Beldetra.Common;
using Beldetra.Inventory;
using Beldetra.ItemCollector;
using Beldetra.Story;
using Calratec.Dialog;
using UnityEngine;
using Beldetra.InteractiveItem;

public class FrogItem : GrabbableItem
{
    [Inject]
    public FrenchEncounterSignals TheFrenchEncounterSignals { get; set; }

    [Inject]
    public InventorySlotManager SlotManager { get; set; }

    [Inject]
    public SetDownFrogAE SetDownAE { get; set; }

    [Inject]
    public PickUpFromAE PickUpAE { get; set; }

    [Inject]
    public FrogFromAledAE FrogFromAledAE { get; set; }

    [Inject]
    public DialogSignals DialogSignal { get; set; }

    [Inject]
    public PlayerItemCollectorSignals ItemCollectorSignals { get; set; }

    private Transform CheddarTransform { get { return ((FrogItemId)TheId).CheddarTransform; } }
    private Transform SwissTransform { get { return ((FrogItemId)TheId).SwissTransform; } }
    private Calratec.DialogueTrees.DTOwner FrogOnClawMachine { get { return ((FrogItemId)TheId).FrogOnClawMachine; } }
    private Calratec.DialogueTrees.DTOwner CombineWithCheese { get { return ((FrogItemId)TheId).CombineWithCheese; } }
    private Transform FrogDestination { get { return ((FrogItemId)TheId).FrogDestination; } }
    private FrogMoveFrenchCamp Mover { get { return ((FrogItemId)TheId).Mover; } }
    private Calratec.DialogueTrees.DTOwner AledDelegateDialogue { get { return ((FrogItemId)TheId).AledDelegateDialogue; } }

    /// <summary>
    /// True only on the cheddar branch of ReachDestination, making OnUseAntoineDialogueEnd also
    /// play Aled's delegate dialogue.
    /// </summary>
    private bool playDelegateDialogue = false;

    public void Init()
    {
        // Each handler's callbacks dereference Frog, so this must run before they fire;
        // FrogItemStandardFactory calls it from MakePostLoad.
        SetDownAE.Frog = this;
        PickUpAE.Frog = this;
        FrogFromAledAE.Frog = this;
        FrogFromAledAE.Init();
    }

    public bool IsNormal()
    {
        return SpecialState == 0;
    }

    public bool HasSwiss()
    {
        return SpecialState == 2;
    }

    public override void SetFromSpecialSave(int saveItemState)
    {
        SpecialState = saveItemState;

        // State 0 needs no replay; other values are stored but change neither model nor icon, and
        // ReachDestination treats them like cheddar.
        if (SpecialState == 1)
            CombineWithCheddar(false);
        else if (SpecialState == 2)
            CombineWithSwiss(false);
    }

    public void UseOnClawMachine()
    {
        FrogOnClawMachine.Play();
    }

    public void UseOnAntoine()
    {
        SetDownAE.Init();
        // ReachDestination is passed to the PositionPlayer signal as the action to run once the
        // player is placed.
        TheFrenchEncounterSignals.PositionPlayer.Dispatch(ReachDestination);
    }

    private void ReachDestination()
    {
        TheFrenchEncounterSignals.StartGetShotAt.Dispatch();
        if (IsNormal())
        {
            // A plain frog stays with the player: it is not sent walking after set-down, and the
            // lift handler is prepared to pick it back up.
            SetDownAE.FrogToDestination = false;
            playDelegateDialogue = false;
            PickUpAE.Init();            
            ((FrogItemId)TheId).FrogOnAntoinePlainDialogue.Play();
            DialogSignal.DialogFinished.AddListener(OnUseAntoineDialogueEnd);
        }
        else if (HasSwiss())
        {
            // With swiss the frog walks away for good, so the collector list and wheel items are
            // cleared and Aled outside, if found, is flagged.
            SetDownAE.FrogToDestination = true;            
            ItemCollectorSignals.ClearItemList.Dispatch();
            TheInteractionWheelSignals.RemoveNextItem.Dispatch();
            TheInteractionWheelSignals.RemoveAllItems.Dispatch();
            ((FrogItemId)TheId).FrogOnAntoineSwissDialogue.Play();
            DialogSignal.DialogFinished.AddListener(OnUseAntoineDialogueEndSwiss);

            var aled = Finder.FindMe<AledOutsideItemId>();
            if (aled)
                aled.GenericItem.FrogAndSwissUsedOnAntonine = true;
        }
        else // Has Cheddar
        {
            SetDownAE.FrogToDestination = true;
            playDelegateDialogue = true;
            ((FrogItemId)TheId).FrogOnAntoineCheddarDialogue.Play();
            DialogSignal.DialogFinished.AddListener(OnUseAntoineDialogueEnd);
        }

        TheInteractionWheelSignals.RemoveAllItems.Dispatch();
        ThePlayerSignals.SetState.Dispatch(Beldetra.Refactored.PlayerState.BlockingInteractionWheelAndInventory);
        SlotManager.UseActiveItem();
    }

    private void OnUseAntoineDialogueEnd(Calratec.Dialog.DialogueEndData data)
    {
        // An incomplete dialogue leaves the listener attached, so a later completed dialogue still
        // runs this.
        if (data.complete)
        {
            UnityEngine.Debug.Log("Complete");
            DialogSignal.DialogFinished.RemoveListener(OnUseAntoineDialogueEnd);
            TheFrenchEncounterSignals.Retreat.Dispatch();
            ReturnPivotToItem();
            ReturnIdToItemToHolding();            

            if (playDelegateDialogue)
                AledDelegateDialogue.Play();
        }
    }

    private void OnUseAntoineDialogueEndSwiss(Calratec.Dialog.DialogueEndData data)
    {
        if (data.complete)
        {            
            DialogSignal.DialogFinished.RemoveListener(OnUseAntoineDialogueEndSwiss);
            TheFrenchEncounterSignals.MoveForward.Dispatch();
            ReturnPivotToItem();
            ReturnIdToItemToHolding();
            // Swiss ends with the frog removed here; the cheddar path removes it on arrival in
            // OnFrogReachDestination.
            TheState = ItemState.Removed;
        }
    }

    public void Reset()
    {
        // Returns to plain (0), hiding both cheese models and restoring the plain icon.
        SpecialState = 0;
        CheddarTransform.gameObject.SetActive(false);
        SwissTransform.gameObject.SetActive(false);
        ((FrogIcon)Icon).Reset();
    }

    public void CombineWithCheddar(bool withDialogue = false)
    {
        SpecialState = 1;
        CheddarTransform.gameObject.SetActive(true);
        SwissTransform.gameObject.SetActive(false);
        ((FrogIcon)Icon).MakeCheddar();

        if (withDialogue)
            CombineWithCheese.Play();
    }

    public void CombineWithSwiss(bool withDialogue = false)
    {
        SpecialState = 2;
        CheddarTransform.gameObject.SetActive(false);
        SwissTransform.gameObject.SetActive(true);
        ((FrogIcon)Icon).MakeSwiss();
        // Only the swiss combine dispatches story progress.
        ProgressStory.Dispatch(StoryStates.CombineCheddarAndFrog);

        if (withDialogue)
            CombineWithCheese.Play();
    }

    /// <summary>
    /// Parents the frog to the given hand and zeroes it out, optionally pivoting it to the right hand, then triggers the frog animation.
    /// </summary>
    public void Pickup(Transform englishHand, string trigger = "TakeFrog", bool rightHand = false)
    {
        // Stops any walk in progress: the mover returns to zero local pose and its agent is
        // switched off before the frog is parented to the hand.
        Mover.Reset();
        Mover._navMeshAgent.enabled = false;
        ParentAndZeroOut(englishHand, true);
        if (rightHand)
            SetActivePivot(TheId.FindId<FrogEnglishRightHandPivotId>().transform, englishHand);
        GetAnimator().SetTrigger(trigger);
    }

    public void Collect()
    {
        // Runs at the end of each grab animation, and from MakePostItems for a frog saved in the
        // inventory.
        PivotArea.ReturnPivots();
        TheInventorySignals.AddGrabItem.Dispatch(this);
        TheInteractionWheelSignals.RemoveAllItems.Dispatch();
    }

    public void SetDown()
    {
        SetActivePivot(TheId.FindId<FrogSetDownPivotId>().transform, Finder.GetRoot().transform);
    }

    public void SetDestination()
    {
        // Re-enabled because Pickup switched the agent off; OnReachDestination is replaced, not
        // added to.
        Mover._navMeshAgent.enabled = true;        
        Mover.SetDestination(FrogDestination.position);
        Mover.OnReachDestination = OnFrogReachDestination;
    }

    void OnFrogReachDestination()
    {
        // Arrival removes the frog and returns it to plain.
        TheState = ItemState.Removed;
        Reset();
    }

}
