/*
 * Sets up the batteries as a grabbable item. Both id attributes bind it to BatteryItemFactory,
 * which builds the item, names it and registers what happens when it is used on the controller or
 * on Aled. The item keeps one special state, where 1 means lying on the floor. PostLoad restores
 * that state after loading, and SetOnFloor, Drop and Pickup drive the animator triggers that go
 * with it.
 */
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Story;
using System;
using UnityEngine;
using UnityEngine.UI;

[ItemFactoryLinkUp(Beldetra.Loader.Levels.InsideImperialise, typeof(BatteriesItem), typeof(BatteryItemFactory), true)]
[ItemFactoryLinkUp(typeof(BatteriesItem), typeof(BatteryItemFactory), true)]
public class BatteriesItemId : GenericGrabItemId<BatteriesItem>
{
    public enum SpecialStates
    {
        Normal,
        OnFloor
    }
}

public class BatteryItemFactory : IItemFactory
{
    private readonly BatteriesItem _item;

    public BatteryItemFactory(BatteriesItem item)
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
        // Set before the standard build, so that the grab component's parent action plays the Idle
        // trigger through Pickup.
        _item.grab.OnParentAction = _item.Pickup;
        new ItemFactory(_item).MakeStandardItem();
        new GrabbableItemFactory(_item.TheId).MakeItem(_item);
        _item.TriggerName = "Grab";
        _item.DisplayName = "Batteries".ToUpper();
        _item.StoryStateToProgressWhenPickedUp = StoryStates.FindBatteries;
        MakeUse();
    }

    public void MakePostItems()
    {

    }

    public void MakePostLoad()
    {
        _item.PostLoad();
    }

    public void MakeUse()
    {
        _item.UsedOn.AddItem<ControllerItem>(x =>
        {
            // The batteries only combine with a controller that is in the inventory. A controller
            // in the world gets the default use dialogue instead.
            if(x.TheState == StandardItem.ItemState.InventoryItem)
            {
                (x as ControllerItem).InsertBatteries();
                _item.CombineWithController();
                _item.TheInventorySignals.UseCombineItem.Dispatch();
            }
            else
            {
                _item.TheJobManager += _item.DefaultUseDialogue();
                _item.TheJobManager.StartJob();
            }
        });
        _item.UsedOn.AddItem<AledItem>(x =>
        {
            // Clears any queued job first, so only the batteries-on-Aled dialogue runs.
            _item.TheJobManager.ClearJob();
            _item.TheJobManager += Finder.FindMe<UseBatteriesOnAledDialogue>().Play;
            _item.TheJobManager.StartJob();
        });
    }
}
public class BatteriesItem : GrabbableItem
{
    public override void SetFromSpecialSave(int saveItemState)
    {
        if(!Enum.IsDefined(typeof(ControllerItemId.SpecialStates), saveItemState))
        {
            // A saved value that is not defined in the checked enum falls back to 0. PostLoad then
            // leaves the item off the floor with both colliders disabled. A saved 1 is kept and
            // puts the item on the floor.
            saveItemState = 0;
        }

        SpecialState = saveItemState;
    }

    public void PostLoad()
    {
        if (SpecialState == 1)
            SetOnFloor(true);
        else
        {
            ItemCollider.enabled = false;
            MouseCollider.enabled = false;
        }
    }

    public void CombineWithController()
    {
        ReturnItemToHolding(false);
        AddChangedItemToInventory();
        ProgressStory.Dispatch(StoryStates.CombineBatteriesController);
        ReturnItemToHolding(false);
    }

    public void Drop()
    {
        SetOnFloor();
    }

    public void SetOnFloor(bool instant = false)
    {
        Animator anim = GetAnimator();
        if (instant)
            anim.Play("floor");
        else
        {
            // Resetting first clears any pending trigger, so setting it again starts one fresh
            // transition.
            anim.ResetTrigger("Cupboard");
            anim.SetTrigger("Cupboard");
        }
        ItemCollider.enabled = true;
        MouseCollider.enabled = true;
        // Marks the floor state that PostLoad reads after the next load.
        SpecialState = 1;
    }

    public void Pickup()
    {
        Animator anim = GetAnimator();
        anim.ResetTrigger("Idle");
        anim.SetTrigger("Idle");
    }

    public override void OnItemAquired()
    {
        base.OnItemAquired();

        Animator anim = GetAnimator();
        anim.enabled = false;
    }
}
