/*
 * Runs the cheese slice through its cheddar and Swiss forms. The factory registers what using it
 * on Aled, Antoine or the frog does, and calls Init after loading. Init wires the animation-event
 * handlers and two signals. Using cheddar on Antoine moves the player into place and starts the
 * shooting. Each shoot signal swaps which of four renderers is shown. The offer animation then
 * moves the slice to the hand, turns it Swiss and returns it to the inventory, and the end of that
 * state dispatches the retreat. SpecialState holds 0 for cheddar and 1 for Swiss, and it is
 * restored from saves.
 */
using Calratec;
using Calratec.DialogueTrees;
using Calratec.InputTest;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Inventory;
using Beldetra.Loader;
using Beldetra.Player.Move;
using Beldetra.Player.UseEvent;
using Beldetra.Story;
using System;
using UnityEngine;

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(CheeseSliceItem), typeof(CheeseSliceItemFactory), false)]
[ItemFactoryLinkUp(typeof(CheeseSliceItem), typeof(CheeseSliceItemFactory), false)]
public class CheeseSliceItemId : GenericGrabItemId<CheeseSliceItem>
{
    public MenuTextSO SwissText;
    public DTOwner UseOnAledDialogue;
    public DTOwner UseOnAntoineDialogue;
    public DTOwner SwissCheeseLookAt;
    public DTOwner SwissCheeseAntoine;
    public ParticleSystem CheeseShot;
    public Renderer Cheddar;
    public Renderer SwissShot1;
    public Renderer SwissShot2;
    public Renderer Swiss;
    public enum SpecialStates
    {
        Cheddar,
        Swiss
    }
    protected override void OnDestroy()
    {
        // Removes the item's signal actions before the id itself is destroyed.
        GenericItem.OnDestroy();
        base.OnDestroy();
    }

}
public class CheeseSliceItemFactory : IItemFactory
{
    private readonly CheeseSliceItem _item;
    public CheeseSliceItemFactory(CheeseSliceItem item)
    {
        _item = item;
    }
    public IBeldetraItem Item
    {
        get
        {
            return _item;
        }
    }
    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();
        new GrabbableItemFactory(_item.TheId).MakeItem(_item);
        _item.ItemType = ItemTypes.Grabbable;
        _item.TriggerName = "Grab";
        _item.DisplayName = "Cheese".ToUpper();
        _item.TheItemGroup = ItemGroup.Fridge;
        _item.StoryStateToProgressWhenPickedUp = StoryStates.FindCheddar;
        _item.UsedOn.AddItem<AledItem>(x =>
        {
            (_item.TheId as CheeseSliceItemId).UseOnAledDialogue.Play();
        });
        _item.UsedOn.AddItem<AledOutsideItem>(x =>
        {
            (_item.TheId as CheeseSliceItemId).UseOnAledDialogue.Play();
        });
        _item.UsedOn.AddItem<AntoineItem>(x =>
        {
            _item.UseCheeseOnAntoine(x);
        });

        _item.UsedOn.AddItem<FrogItem>(x =>
        {
            // Combining needs a frog in the inventory that is still normal. The frog takes the
            // Swiss or cheddar form to match the slice. Any other frog gets the default use
            // dialogue.
            if(x.TheState == StandardItem.ItemState.InventoryItem
                && (x as FrogItem).IsNormal())
            {
                if (_item.IsSwiss)
                {
                    (x as FrogItem).CombineWithSwiss(true);
                }
                else
                {
                    (x as FrogItem).CombineWithCheddar(true);
                }
                _item.TheInventorySignals.UseCombineItem.Dispatch();
            }
            else
            {
                _item.TheJobManager += _item.DefaultUseDialogue();
                _item.TheJobManager.StartJob();
            }
        });
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
        // Runs after loading, so the injected handlers and signals it wires are ready.
        _item.Init();
    }
}
public class CheeseSliceItem : GrabbableItem
{
    [Inject]
    public IPlayerMoveMono ThePlayer { get; set; }
    [Inject]
    public CheeseSliceOnAntoineAE UsedOnAntoineAE { get; set; }
    [Inject]
    public CheeseSliceOnAntoineEndAE UsedOnAntoineEndAE { get; set; }
    [Inject]
    public FrenchEncounterSignals TheFrenchEncounterSignals { get; set; }
    [Inject]
    public InventorySlotManager SlotManager { get; set; }
    [Inject]
    public AntoineItem Antoine { get; set; }
    [Inject]
    public CheeseFromAledAE CheeseFromAled { get; set; }

    private Action _nextShot;
    private SignalHandler _signalHandler;

    public CheeseSliceItem()
    {
        OnExamination = () =>
        {
            new ItemJobs(this).InteractJob(() =>
            {
                // Nothing plays when the item has no dialogue. A Swiss slice plays its own look-at
                // dialogue in place of the usual examine.
                if (Dialogue != null)
                {
                    if(IsSwiss)
                    {
                        (TheId as CheeseSliceItemId).SwissCheeseLookAt.Play();
                    }
                    else
                    { 
                        Dialogue.PlayExamine();
                    }
                }
            }, false);
        };
    }

    private Calratec.Dialog.DialogDisplay SwissText => (TheId as CheeseSliceItemId).SwissText.Text;
    public bool IsSwiss => SpecialState == ((int)CheeseSliceItemId.SpecialStates.Swiss);
    private ParticleSystem CheeseShot => (TheId as CheeseSliceItemId).CheeseShot;
    private Renderer Cheddar => (TheId as CheeseSliceItemId).Cheddar;
    private Renderer SwissShot1 => (TheId as CheeseSliceItemId).SwissShot1;
    private Renderer SwissShot2 => (TheId as CheeseSliceItemId).SwissShot2;
    private Renderer Swiss => (TheId as CheeseSliceItemId).Swiss;
    public void Init()
    {
        UsedOnAntoineAE.CheeseSlice = this;
        UsedOnAntoineEndAE.CheeseSlice = this;
        // This is the only place the first shot is set. A shot handler reassigns the field, and
        // the signal below calls whichever delegate the field holds at that time.
        _nextShot = Shot1;
        CheeseFromAled.Cheese = this;
        CheeseFromAled.Init();
        _signalHandler = new SignalHandler();
        // When the offer-cheese-end state exits, the retreat signal is dispatched.
        _signalHandler.AddActionToSignal(TheFrenchEncounterSignals.Retreat.Dispatch, ThePlayer.theTestPlayer.TheAnimatorSignals.FrenchCamp_OfferCheeseEnd.OnExit);
        // Reads _nextShot on each signal, so the shots advance from Shot1 to Shot2 to Shot3.
        _signalHandler.AddActionToSignal(() => _nextShot(), Antoine.ShootCheeseAE.ShootSignal);
    }

    public void OnDestroy()
    {
        if (_signalHandler != null)
        {
            _signalHandler.RemoveAll();
        }
    }

    public override void SetFromSpecialSave(int saveItemState)
    {
        // Any saved value other than 1 goes through MakeNormal, which rewrites SpecialState to 0.
        // For example, a saved 1 calls MakeSwiss and shows the final Swiss renderer, while a saved
        // 3 becomes cheddar with state 0.
        SpecialState = saveItemState;
        if(IsSwiss)
        {
            MakeSwiss();
        }
        else
        {
            MakeNormal();
        }
    }

    public void UseCheeseOnAntoine(IBeldetraItem antoine)
    {
        // A Swiss slice only plays a dialogue. A cheddar slice arms both offer handlers and waits
        // for the player to be positioned before the shooting starts.
        if (IsSwiss)
        {
            (TheId as CheeseSliceItemId).SwissCheeseAntoine.Play();
        }
        else
        {
            UsedOnAntoineAE.Init();
            UsedOnAntoineEndAE.Init();
            TheFrenchEncounterSignals.PositionPlayer.Dispatch(ReachDestination);
        }
    }
    void ReachDestination()
    {
        TheFrenchEncounterSignals.StartGetShotAt.Dispatch();
        (TheId as CheeseSliceItemId).UseOnAntoineDialogue.Play();
    }
    public void GrabItemToRightHand()
    {
        // Takes the slice out of the active inventory slot before it is parented to the hand.
        SlotManager.UseActiveItem();
        ParentAndZeroOut(ThePlayer.RightUnityHand.transform, true);
    }

    public void GainSwiss()
    {
        PivotArea.ReturnPivots();
        // MakeSwiss shows the final Swiss renderer whatever number of shots were fired.
        MakeSwiss();
        TheInventorySignals.AddGrabItem.Dispatch(this);
    }

    public void MakeNormal()
    {
        (Icon as CheeseSliceIcon).MakeNormal();
        ExamineDisplayName = DisplayDialog;
        SpecialState = (int)CheeseSliceItemId.SpecialStates.Cheddar;
    }

    void MakeSwiss()
    {
        // Shot3 plays the particle effect once more and shows only the fully shot Swiss renderer.
        Shot3();
        (Icon as CheeseSliceIcon).MakeSwiss();
        ExamineDisplayName = SwissText;
        SpecialState = (int)CheeseSliceItemId.SpecialStates.Swiss;
    }

    public void Collect()
    {
        // Collecting from Aled always returns the slice as cheddar.
        MakeNormal();
        PivotArea.ReturnPivots();
        TheInventorySignals.AddGrabItem.Dispatch(this);
        TheInteractionWheelSignals.RemoveAllItems.Dispatch();
    }

    /// <summary>
    /// Each shot plays the particle effect and enables exactly one of the four renderers.
    /// </summary>
    void Shot1()
    {
        CheeseShot.Play();
        Cheddar.enabled = false;
        SwissShot1.enabled = true;
        SwissShot2.enabled = false;
        Swiss.enabled = false;
        _nextShot = Shot2;
    }

    void Shot2()
    {
        CheeseShot.Play();
        Cheddar.enabled = false;
        SwissShot1.enabled = false;
        SwissShot2.enabled = true;
        Swiss.enabled = false;
        _nextShot = Shot3;
    }

    /// <summary>
    /// Leaves _nextShot unchanged, so any later shoot signal repeats this final look.
    /// </summary>
    void Shot3()
    {
        CheeseShot.Play();
        Cheddar.enabled = false;
        SwissShot1.enabled = false;
        SwissShot2.enabled = false;
        Swiss.enabled = true;
    }
}
