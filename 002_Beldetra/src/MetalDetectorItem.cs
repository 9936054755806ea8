/*
 * Metal detector item with its own default use action. When it is used on a target that is not
 * grabbable, it clears OnSofa, walks to the target's destination, fires the UseMetalDetector
 * animation and plays a metal or no-metal sound from the target's IsMetal flag. Grabbable targets
 * get the standard use dialogue. UseOnSofa runs a separate job: it sets OnSofa, auto-moves to the
 * sofa and then plays the metal sound. GrabEnd and Remove handle putting the detector back or
 * taking it out of use afterwards.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;
using Beldetra.Player.UseEvent;
using UnityEngine;

public class MetalDetectorItem : GrabbableItem
{
    public MetalDetectorItem()
    {
        // This replaces the DefaultAction set by the GrabbableItem constructor, which runs first.
        UsedOn.DefaultAction = x =>
        {
            if (x.GetIsGrabbable())
            {
                DefaultUseAction(x);
                return;
            }

            ((MetalDetectorItemId)TheId).MetalDetectorAE.OnSofa = false;
            Destination = x.Destination;
            // The item trigger is empty, so only the player's UseMetalDetector trigger gets a
            // name.
            var itemTrigger = string.Empty;

            theGameSignals.ItemInteract.Dispatch(this, Calratec.InteractionType.Use);
            new ItemTasks(this)
                .ClearJob()
                .InteractTask(() =>
                {
                    FireFullAnimatorTriggerAction("UseMetalDetector", itemTrigger);

                    if (x.IsMetal)
                    {
                        SFX.PlayMetal();
                    }
                    else
                        SFX.PlayNoMetal();
                }, !x.GetIsGrabbable())
                .StartJob();
        };
    }


    [Inject]
    public UseableItem useableItem { get; set; }
    [Inject]
    public PlayerTaskGenerator ThePlayerTaskGenerator { get; set; }

    public MetalDetectorSFX SFX
    {
        get { return ((MetalDetectorItemId)TheId).SFX; }
    }

    /// <summary>
    /// Setting OnSofa to true makes UseMetalDetectorAE remove the detector and chain into the purse
    /// animation when it finishes.
    /// </summary>
    public void UseOnSofa(IBeldetraItem sofa)
    {
        ((MetalDetectorItemId)TheId).MetalDetectorAE.OnSofa = true;

        useableItem.PlayerTriggerName = "UseMetalDetector";
        useableItem.GrabItemToUse = this;

        // Storing the useable item makes AddChangedItemToInventory forward to it.
        _useableItemMono = useableItem;

        useableItem.TheJobManager.ClearJob();
        useableItem.TheJobManager += ThePlayerTaskGenerator.AutoMoveAndPosition(sofa.Destination.transform);
        // This runs after the auto-move: the metal sound always plays for the sofa, then the
        // in-position use starts.
        useableItem.TheJobManager += () =>
        {
            SFX.PlayMetal();
            useableItem.OnUseInPositionAction(this, sofa);
        };
        useableItem.TheJobManager.StartJob();
    }

    public void GrabItemToRightHand()
    {
        ParentAndZeroOut(thePlayer.RightUnityHand);
    }

    public void GrabEnd()
    {
        PivotArea.ReturnPivots();
        TheInventorySignals.AddGrabItem.Dispatch(this);
        TheInteractionWheelSignals.RemoveAllItems.Dispatch();
    }
    /// <summary>
    /// The pivots are kept, because UseMetalDetectorAE.GrabEnd has just returned them.
    /// </summary>
    public void Remove()
    {
        ReturnItemToHolding(true);
        TheInventorySignals.PlayUseActiveItemAnimation.Dispatch();
        TheState = StandardItem.ItemState.Removed;
    }


}
