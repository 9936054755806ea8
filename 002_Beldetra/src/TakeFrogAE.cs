using Calratec;
using Calratec.InputTest;
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

/// <summary>
/// Drives the take-frog animation, attaching the frog to the left hand and then collecting it at
/// set points in the clip.
/// </summary>
public class TakeFrogAE : AnimationEventHandler
{
    [Inject]
    public FrogItem TheFrogItem { get; set; }

    [Inject]
    public IPlayerMoveMono ThePlayer { get; set; }

    [Inject]
    public InventorySignals TheInventorySignals { get; set; }

    [Inject]
    public InteractionWheelSignals TheInteractionWheelSignals { get; set; }

    [Inject]
    public ClawMachineSignals TheClawMachineSignals { get; set; }

    public Transform LeftHand;

    public override void Init()
    {
        // Initiate the set for the type of class derivative you are setting up
        SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_TakeFrog);
        SetAnimator(ThePlayer.TheUnityAnimator);
        SetLayer(0);

        // Setup events and functions that you can trigger as a result
        Add(0.405f, ParentFrog);
        Add(0.789f, GetFrog);

        InitPost();

        LeftHand = Finder.FindId<EnglishLeftHandId>().transform;
    }

    void ParentFrog()
    {
        TheFrogItem.Pickup(LeftHand, "TakeFrog", false);
    }

    void GetFrog()
    {
        // TakeFrog is dispatched before Collect, so the prize door is cleared first.
        TheClawMachineSignals.TakeFrog.Dispatch();

        TheFrogItem.Collect();
    }
}
