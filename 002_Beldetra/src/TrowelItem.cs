/*
 * Defines the trowel as a grabbable item, together with its scene id and its factory. The factory
 * builds it, ties pickup to the FindSpade story state and registers uses on cat litter and on
 * shrubbery. Using it on cat litter prepares UseTrowelAE, then runs a job that moves the player
 * into position at the litter and hands over to the useable-item action. The handler later calls
 * Remove, which returns the trowel to holding, signals the use animation and marks it Removed.
 * After load, PostLoad runs ParentToCatLitter when the state is Removed.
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
using Beldetra.Refactored;
using Beldetra.Story;
using System;
using UnityEngine;

[ItemFactoryLinkUp(typeof(TrowelItem), typeof(TrowelItemFactory))]
[ItemFactoryLinkUp(Levels.OutsideImperialise, typeof(TrowelItem), typeof(TrowelItemFactory))]
[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(TrowelItem), typeof(TrowelItemFactory))]
public class TrowelItemId : GenericGrabItemId<TrowelItem> {
    public DTOwner UseShrubbery;
}
public class TrowelItemFactory : IItemFactory {
    private readonly TrowelItem _item;

    public TrowelItemFactory(TrowelItem item) {
        _item = item;
    }
    public IBeldetraItem Item {
        get {
            return _item;
        }
    }
    public void Make() {
        new ItemFactory(_item).MakeStandardItem();
        new GrabbableItemFactory(_item.TheId).MakeItem(_item);
        _item.TriggerName = "Grab";
        _item.DisplayName = "TROWEL".ToUpper();
        _item.StoryStateToProgressWhenPickedUp = StoryStates.FindSpade;
        MakeUse();
    }

    public void MakePostItems() {
    }
    public void MakePostLoad() {
        _item.PostLoad();
    }

    public void MakeUse() {
        _item.UsedOn.AddItem<CatLitterItem>(x => _item.UseOnCatLitter(x));
        _item.UsedOn.AddItem<ShrubberyItem>(x => _item.UseOnShrubbery(x));
    }
}

public class TrowelItem : GrabbableItem {

    private TrowelPositionId _trowelPosition;
    private TrowelPositionId TrowelPosition {
        get {
            if (_trowelPosition == null) {
                _trowelPosition = Finder.FindId<TrowelPositionId>();
            }
            return _trowelPosition;
        }
    }

    [Inject]
    public UseTrowelAE TrowelAE { get; set; }

    [Inject]
    public UseableItem useableItem { get; set; }

    [Inject]
    public PlayerTaskGenerator ThePlayerTaskGenerator { get; set; }

    private DTOwner UseShrubbery {
        get {
            return ((TrowelItemId)TheId).UseShrubbery;
        }
    }

    public override void ItemAction() {
        // The grab handler is initialized before GrabItemMono is pointed at this trowel; the
        // interact dialogue plays only if one exists.
        FireFullAnimatorTriggerAction(TriggerName, TriggerName);
        this.grab.Init();
        this.grab.GrabItemMono = this;
        if (Dialogue != null) {
            this.Dialogue.PlayInteract();
        }
    }

    public void UseOnCatLitter(Beldetra.InteractiveItem.IBeldetraItem catLitter) {
        TrowelAE.GrabItemMono = this;
        TrowelAE.Init();
        // useableItem is shared injected state. Its trigger name, item and job queue are
        // overwritten on every use, and ClearJob drops any job left from a previous use.
        this.useableItem.PlayerTriggerName = "UseTrowel";
        this.useableItem.GrabItemToUse = this;
        this._useableItemMono = useableItem;
        this.useableItem.TheJobManager.ClearJob();
        // The move to the litter's destination is queued first, and the in-position action is
        // queued after it as a second step.
        this.useableItem.TheJobManager += ThePlayerTaskGenerator.AutoMoveAndPosition(catLitter.Destination.transform);
        this.useableItem.TheJobManager += () => {
            this.useableItem.OnUseInPositionAction(this, catLitter);
        };
        this.useableItem.TheJobManager.StartJob();
    }

    public void UseOnShrubbery(IBeldetraItem shrubbery) {
        UseShrubbery.Play();
    }

    public void PostLoad() {
        if (TheState == ItemState.Removed) {
            ParentToCatLitter();
        }
    }

    /// <summary>
    /// Called by UseTrowelAE at the .73 mark of the use animation.
    /// </summary>
    public void Remove() {
        ReturnItemToHolding(false);
        TheInventorySignals.PlayUseActiveItemAnimation.Dispatch();
        TheState = ItemState.Removed;
        ParentToCatLitter();
    }

    private void ParentToCatLitter() {
    }
}
public class TrowelPositionId : Id {
}
