/*
 * Runs the gate gag with the inflated glove as events on the player's open-gate state. At 0 the
 * gate opens and the story advances, and at 0.18 the player switches to the glove model. The gate
 * screams at 0.465. At 0.94 the glove model comes off, the gate dialogue plays and the glove
 * leaves the inventory. UsedOnItem must be set before Init.
 */
using strange.extensions.signal.impl;
using Beldetra.Player.Move;
using Beldetra.Common;

using Calratec;
using Beldetra.Player;
using Beldetra.InteractiveItem;
using Beldetra.Story;

public class RubberGloveAE : AnimationEventHandler
{
    public ParkGateItem UsedOnItem;

    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    [Inject]
    public ProgressStorySignal ProgressStorySignal { get; set; }

    [Inject]
    public Calratec.InputTest.InventorySignals TheInventorySignals { get; set; }

    public override void Init()
    {
        SetLayer(0);
        SetAnimator(thePlayer.TheUnityAnimator);

        SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_OpenGate);

        Add(0, OpenGate);
        Add(0.18f, SwapToGloveModel);
        Add(0.465f, Scream);
        Add(0.94f, SwapBackToOrigModel);

        InitPost();
    }

    void PlayDialogue()
    {
        Finder.FindMe<RubberGloveGateDialogue>().Play();
    }

    void Scream()
    {
        UsedOnItem.Scream();
    }

    void SwapToGloveModel()
    {
        thePlayer.PutOnRubberGlove();
    }

    void SwapBackToOrigModel()
    {
        thePlayer.RemoveRubberGlove();
        PlayDialogue();
        ReturnItem();
    }

    void OpenGate()
    {
        UsedOnItem.OpenGate(false);
        ProgressStorySignal.Dispatch(StoryStates.OpenGate);
    }

    /// <summary>
    /// The glove is found by its Id; if none exists, only the use-item animation signal is sent.
    /// </summary>
    void ReturnItem()
    {
        RubberGloveItemId glove = Finder.FindId<RubberGloveItemId>();

        if (glove != null)
        {
            GrabbableItem anim = glove.Item as GrabbableItem;
            anim.TheState = StandardItem.ItemState.Removed;
            anim.ReturnItemToHolding(false);
        }

        TheInventorySignals.PlayUseActiveItemAnimation.Dispatch();
    }
}
