/*
 * Wires the rubber glove item with standard and grabbable setup, display text and story progress
 * on pickup. It also sets the interaction job, the inspect action and the item types the glove can
 * be used on. The item's Init, which subscribes the blowup listener, runs only in MakePostLoad.
 */
using Calratec;
using Calratec.Extensions;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Loader;
using Beldetra.Player;
using Beldetra.Refactored;
using Beldetra.Story;
using UnityEngine;

public class RubberGloveItemFactory : IItemFactory
{
    private readonly RubberGloveItem _item;

    public RubberGloveItemFactory(RubberGloveItem item)
    {
        _item = item;
    }

    public IBeldetraItem Item
    {
        get { return _item; }
    }

    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();
        new GrabbableItemFactory(_item.TheId).MakeItem(_item);

        _item.TriggerName = "Grab";
        _item.DisplayName = "Rubber Glove".ToUpper();
        _item.StoryStateToProgressWhenPickedUp = StoryStates.FindGlove;

        _item.OnInteraction = (() =>
        {
            // Zeroes the interaction destination's local y on every interaction, before the move
            // job starts.
            _item.ItemDestination.localPosition = _item.ItemDestination.localPosition.SetY(0);

            new ItemJobs(_item).InteractJob(() =>
            {
                _item.FirePlayerTriggerAction(_item.TriggerName);

                // Both grab handlers are initialised and given the item inside the job, after the
                // trigger fires; the examination then plays.
                RubberGloveGrabbedItemAE anim = ((RubberGloveItemId)_item.TheId).TheRubberGloveGrabbedItemAE;
                anim.Init();
                anim.GrabItemMono = _item;

                StandardGrabItemAE standardGrabBehaviour = ((RubberGloveItemId)_item.TheId).TheStandardGrabItemAE;
                standardGrabBehaviour.Init();
                standardGrabBehaviour.GrabItemMono = _item;

                _item.OnExamination();
            }, true);
        });

        _item.OnInspect = (() =>
        {
            _item.SetInventory();
        });

        // Each entry maps a target item type to the glove method that handles using the glove on
        // it.
        _item.UsedOn.AddItem<AledItem>(_item.UseOnAled);
        _item.UsedOn.AddItem<CatLitterItem>(_item.UseOnKittyLitter);
        _item.UsedOn.AddItem<ParkGateItem>(_item.UseOnGate);
        _item.UsedOn.AddItem<AirCompressorItem>(_item.UseOnAirCompressor);
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
        _item.Init();
    }
}
