/*
 * Sets up timed events for the player's unscrew-cupboard state; ScrewdriverUsedOnCupaboard calls
 * Init. The screwdriver goes into the right hand at 0.112. It then spins during two TurnOn/TurnOff
 * spans, 0.323 to 0.4 and 0.569 to 0.733. At 0.898 it is put back, marked Removed, and the
 * cupboard is unlocked. Init looks up the cupboard and the screwdriver again each time it runs.
 */
using Calratec.InputTest;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;
using UnityEngine;

public class CupboardUnscrewAE : Beldetra.Common.AnimationEventHandler
{
    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }
    
    [Inject]
    public InventorySignals TheInventorySignals {get;set;}

    [Inject]
    public ScrewdriverSignals TheScrewdriverSignals {get;set;}

    public CupboardItemId Cupboard;
    public GrabbableItem Screwdriver;

    public override void Init()
    {
        SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_UnscrewCupboard);
        SetAnimator(thePlayer.TheUnityAnimator);
        SetLayer(0);
        
        // parenting in here because of deferred latency for the animation for the player to actually
        // be in the correct position.
        Add(0.112f, ParentScrewdriver);
        // Each TurnOn/TurnOff pair starts and stops ScrewdriverPower's spin through the
        // screwdriver signals.
        Add(0.323f, TurnOn);
        Add(0.4f, TurnOff);
        Add(0.569f, TurnOn);
        Add(0.733f, TurnOff);
        Add(0.898f, ReturnScrewdriver);

        Cupboard = Beldetra.Common.Finder.FindId<CupboardItemId>();
        Screwdriver = Beldetra.Common.Finder.FindId<ScrewdriverItemId>().Item as GrabbableItem;

        InitPost();
    }

    void ParentScrewdriver()
    {
        Screwdriver.ParentAndZeroOut(thePlayer.RightUnityHand);
        Screwdriver.SetActivePivot(Beldetra.Common.Finder.FindId<ScrewdriverRightHandPivotId>().transform, thePlayer.RightUnityHand);
    }

    void ReturnScrewdriver()
    {
        Screwdriver.ReturnItemToHolding(false);
        TheInventorySignals.PlayUseActiveItemAnimation.Dispatch();
        // Unlock comes last, after the screwdriver is back and marked Removed; it switches the
        // cupboard's interaction to opening.
        Screwdriver.TheState = StandardItem.ItemState.Removed;
        Cupboard.GenericItem.Unlock();
    }

    void TurnOn()
    {
        TheScrewdriverSignals.TurnOn.Dispatch();
    }

    void TurnOff()
    {
        TheScrewdriverSignals.TurnOff.Dispatch();
    }
}
