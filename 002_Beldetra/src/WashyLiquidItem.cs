/*
 * Defines the washy liquid grabbable item and two factories. The standard factory, linked without
 * a level, handles Aled outside and the washing machine. The InsideImperialise factory adds pickup
 * story progress and uses on Aled, the mugs, the toilet and the hatch. Most uses just play a
 * dialogue stored on the item's id. The hatch use goes ahead only while UseFairyLiqudHatch is
 * active: it progresses that state, prepares UseWashyLiquidAE, queues a move to the hatch when it
 * has a destination, and then plays the hatch dialogue and the FairyLiquid use.
 */
using Calratec;
using Calratec.DialogueTrees;
using Calratec.InputTest;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Inventory;
using Beldetra.Loader;
using Beldetra.Story;
using System;
using UnityEngine;
[ItemFactoryLinkUp(typeof(WashyLiquid), typeof(WashyLiquidItemStandardFactory))]
[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(WashyLiquid), typeof(WashyLiquidItemFactory))]
public class WashyLiquidItemId : GenericGrabItemId<WashyLiquid> {
    public DTOwner UseOnHatch;
    public DTOwner UseOnEmptyMug;
    public DTOwner UseOnFullAledMug;
    public DTOwner UseOnToilet;
    public GameObject ParticleEffect;
    /// <summary>
    /// The injected handler and task generator live on the id, and the hatch use reaches them
    /// through a cast of TheId.
    /// </summary>
    [Inject]
    public UseWashyLiquidAE TheUseWashyLiquidAE { get; set; }
    [Inject]
    public PlayerTaskGenerator ThePlayerTaskGenerator { get; set; }
}

public class WashyLiquidItemStandardFactory : IItemFactory {
    protected readonly WashyLiquid _item;

    public WashyLiquidItemStandardFactory(WashyLiquid item) {
        _item = item;
    }
    public IBeldetraItem Item {
        get {
            return _item;
        }
    }
    public virtual void Make() {
        new ItemFactory(_item).MakeStandardItem();
        new GrabbableItemFactory(_item.TheId).MakeItem(_item);
        _item.TriggerName = "Grab";
        _item.DisplayName = "Washy Liquid".ToUpper();

        _item.UsedOn.AddItem<AledOutsideItem>(x => Finder.FindMe<UseWashyLiquidAled>().Play());
        _item.UsedOn.AddItem<WashingMachineItem>(x => _item.UseOnWashingMachine((WashingMachineItem)x));
    }
    public void MakePostItems() {
    }

    public void MakePostLoad() {
    }
}
public class WashyLiquidItemFactory : WashyLiquidItemStandardFactory {
    public WashyLiquidItemFactory(WashyLiquid item) : base(item) {
    }
    public override void Make() {

        base.Make();

        _item.StoryStateToProgressWhenPickedUp = StoryStates.FindFairyLiqud;

        _item.UsedOn.AddItem<AledItem>(x => Finder.FindMe<UseWashyLiquidAled>().Play());
        _item.UsedOn.AddItem<AledMug>(x => {
            var mug = (AledMug)x;
            // A full mug and an empty one play different dialogues; EnglishMug always gets the
            // empty-mug dialogue.
            if (mug.IsFull()) {
                ((WashyLiquidItemId)_item.TheId).UseOnFullAledMug.Play();
            }
            else {
                ((WashyLiquidItemId)_item.TheId).UseOnEmptyMug.Play();
            }
        });
        _item.UsedOn.AddItem<EnglishMug>(x => ((WashyLiquidItemId)_item.TheId).UseOnEmptyMug.Play());
        _item.UsedOn.AddItem<Toilet>(x => ((WashyLiquidItemId)_item.TheId).UseOnToilet.Play());

        _item.UsedOn.AddItem<HatchItem>(x => {
            if (_item.StoryManager.isStateActive(StoryStates.UseFairyLiqudHatch)) {
                _item.ProgressStory.Dispatch(StoryStates.UseFairyLiqudHatch);
                // ItemDestination is read from this cast result, so the hatch is expected to be a
                // StandardItem.
                StandardItem useItem = x as StandardItem;
                ((WashyLiquidItemId)_item.TheId).TheUseWashyLiquidAE.Init();
                ((WashyLiquidItemId)_item.TheId).TheUseWashyLiquidAE.WashyLiquid = _item;
                // ClearJob runs first so that an earlier queued job does not run. Without a
                // destination, the dialogue step runs where the player stands.
                _item.TheJobManager.ClearJob();
                if (useItem.ItemDestination != null) {
                    _item.TheJobManager += ((WashyLiquidItemId)_item.TheId).ThePlayerTaskGenerator.AutoMoveAndPosition(useItem.ItemDestination);
                }
                _item.TheJobManager += () => {
                    ((WashyLiquidItemId)_item.TheId).UseOnHatch.Play();
                    new ItemJobs(_item).UseOnItem(_item, useItem, "FairyLiquid");
                };
                _item.TheJobManager.StartJob();
            }
            else {
                // Outside that story state, the usual default reaction runs instead.
                _item.UsedOn.DefaultAction(_item);
            }
        });
    }
}
public class WashyLiquid : GrabbableItem {
    [Inject]
    public InventorySlotManager SlotManager { get; set; }


    public GameObject ParticleEffect {
        get {
            return ((WashyLiquidItemId)TheId).ParticleEffect;
        }
    }
    public void UseOnWashingMachine(WashingMachineItem washingMachine) {
        washingMachine.UsedWithFairyLiquid(this);
    }
    /// <summary>
    /// When useItem is true, the inventory's active item is used first; pivots are returned before
    /// the item moves into the player's right hand.
    /// </summary>
    public void GrabItemToRightHand(bool useItem = false) {
        if (useItem) {
            SlotManager.UseActiveItem();
        }
        PivotArea.ReturnPivots();
        ParentAndZeroOut(thePlayer.RightUnityHand, true);
    }
    public void Remove() {
        TheState = ItemState.Removed;
        ReturnItemToHolding(false);
    }
}
