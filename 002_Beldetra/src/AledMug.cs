/*
 * Aled's mug is a grabbable item with two states, empty and full, held in SpecialState. Fill and
 * Empty set that state and also change the display name and icon. While a full mug is being
 * inspected, tilting it past 60 degrees closes the inventory menus and tips it out. Tipping queues
 * MugTipAE and plays a dialogue and a particle effect that depend on the player's state. Pickup
 * and PickupFull move the mug's active pivot to a hand pose that matches how full it is.
 */
using Beldetra.InteractiveItem;
using Beldetra.Common;
using Beldetra.Refactored;
using UnityEngine;

public class AledMug : GrabbableItem, IMugItem
{

    [Inject]
    public MugTaskGenerator TheMugTaskGenerator { get; set; }

    [Inject]
    public MugUsedOnGerteaJobMaker<AledMugItemId> TheMugUsedOnGerteaJobMaker { get; set; }

    [Inject]
    public GameSessionController SessionController { get; set; }

    [Inject]
    public Calratec.GameSignals TheGameSignals { get; set; }

    [Inject]
    public UseableItem TheUseableItem { get; set; }

    [Inject]
    public Calratec.ISceneLoader TheLevelLoader { get; set; }

    [Inject]
    public MugTipAE MugTipAE { get; set; }

    [Inject]
    public GameSession Session { get; set; }


    /// <summary>
    /// Restoring a saved state calls Fill only for Full, so a full mug also gets its full name and
    /// icon back. Any other value is only stored.
    /// </summary>
    public override void SetFromSpecialSave(int saveItemState)
    {
        SpecialState = saveItemState;
        if (IsFull())
        {
            Fill();
        }
    }

    /// <summary>
    /// Runs during inspection. The tip check applies only to a full mug, and the tea renderer is
    /// re-synced on each call.
    /// </summary>
    public override void OnInspectUpdate()
    {
        if (IsFull())
        {
            // This is the angle between world up and the render's up axis. Upright gives 0, lying
            // on its side gives 90, and upside down gives 180.
            var angle = Vector3.Angle(Vector3.up, ItemRender.up);

            // A tilt over 60 degrees, for example 75, counts as tipping. At exactly 60 the mug
            // stays full.
            if (angle > 60)
            {
                TheInventorySignals.CloseExamineMenu.Dispatch();
                TheInventorySignals.CloseCombineMenu.Dispatch();
                TheInventorySignals.Close.Dispatch();

                TipUpsideDown();
            }
        }

        ((AledMugItemId)TheId).TeaRenderer.enabled = IsFull();
    }

    public bool IsFull()
    {
        return SpecialState == (int)AledMugItemId.SpecialStates.Full;
    }

    public GrabbableItem GrabItem
    {
        get { return this; }
    }

    public void TipUpsideDown()
    {
        // Only these three player states have a spill animation and dialogue. In any other state
        // the mug is still emptied below, but with no animation.
        var valideStates = ThePlayerSignals.GetState() == PlayerState.Normal
            || ThePlayerSignals.GetState() == PlayerState.SofaSitting
            || ThePlayerSignals.GetState() == PlayerState.Cockpit;
        
        if (valideStates)
        {
            // Mug must be set before Init, because MugTipAE's ReturnMug event uses it to return
            // the pivot.
            MugTipAE.Mug = this;
            MugTipAE.Init();
            // This puts the mug in the right hand with its default pivot offset, for the spill
            // animation.
            ParentAndZeroOut(thePlayer.RightUnityHand);

            if (ThePlayerSignals.GetState() == PlayerState.Normal)
            {
                ((AledMugItemId)TheId).TipDialogue.Play();
            }
            else if (ThePlayerSignals.GetState() == PlayerState.SofaSitting)
            {
                ((AledMugItemId)TheId).TipDialogueSofa.Play();
            }
            else if (ThePlayerSignals.GetState() == PlayerState.Cockpit)
            {
                ((AledMugItemId)TheId).TipDialogueCockpit.Play();
            }
            ((AledMugItemId)TheId).TipPE.Play();
        }

        // The mug is emptied whether or not the player state allowed the animation.
        Empty();
    }

    /// <summary>
    /// Hides the tea mesh and moves the active pivot to the empty-mug pickup pose in the right
    /// hand.
    /// </summary>
    public void Pickup()
    {
        ((AledMugItemId)TheId).TeaRenderer.enabled = false;
        SetActivePivot(TheId.FindId<MugEnglishPickupPivotId>().transform, thePlayer.RightUnityHand);
    }

    /// <summary>
    /// Like Pickup, but uses the pivot pose for holding a full mug.
    /// </summary>
    public void PickupFull()
    {
        ((AledMugItemId)TheId).TeaRenderer.enabled = false;
        SetActivePivot(TheId.FindId<MugEnglishPickupFullPivotId>().transform, thePlayer.RightUnityHand);
    }

    public void Fill()
    {
        SpecialState = (int)AledMugItemId.SpecialStates.Full;
        DisplayName = "ALED'S TEA";
        ((MugIcon)Icon).SetFillIcon();
    }

    public void Empty()
    {
        SpecialState = (int)AledMugItemId.SpecialStates.Empty;
        DisplayName = "ALED'S CUP";
        ((MugIcon)Icon).SetEmptyIcon();
    }
}
