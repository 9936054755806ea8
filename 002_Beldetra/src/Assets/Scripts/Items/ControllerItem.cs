/*
 * Builds the controller grab item and decides what using it on Aled or on batteries does. The
 * factory's Make sets up the standard and grabbable parts, name, pickup story state and the
 * battery-group and screen ids. MakePostItems then registers the use-on handlers. The item keeps
 * its progress as flag bits in SpecialState, which HasBatteries and IsAledHolding read.
 * SetFromSpecialSave rebuilds the Aled pose, colliders and battery visuals from a saved value.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Dialogue;
using Calratec.Extensions;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Story;

namespace Assets.Scripts.Items
{
public class ControllerItemFactory : IItemFactory
{
    private readonly ControllerItem _item;		

    public ControllerItemFactory(ControllerItem item)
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

        _item.TriggerName = "Grab";
        _item.DisplayName = "Controller".ToUpper();	

        _item.StoryStateToProgressWhenPickedUp = StoryStates.FindController;
        // These ids must be found here, before InsertBatteries, because it activates the battery
        // group and turns on the screen through them.
        _item.TheBatteryGroupId = _item.TheId.FindId<BatteryGroupId>();
        _item.XboxControllerScreen = _item.TheId.FindId<ControllerScreenId>();
    }

    public void MakePostItems()
    {
        // Use-on handlers are registered in the post-items pass, not in Make.
        MakeUse();
    }

    public void MakePostLoad() { }

    public void MakeUse()
    {
        _item.UsedOn.AddItem<AledItem>(x =>
            {
                // With batteries, the use runs through the shared useable-item utility; its
                // special action plays UseControllerOnAled once the player is in position.
                if (_item.HasBatteries())
                {
                    _item.TheControllerUsedOnAledAE.Init();

                    var utility = ((ControllerItemId)_item.TheId).TheUseableItem;
                    utility.SpecialStandardActions = new List<Action> { () => Finder.FindMe<UseControllerOnAled>().Play() };

                    utility.PlayerTriggerName = string.Empty;
                    // The job is cleared before queuing so that no earlier queued step runs ahead
                    // of the in-position use.
                    utility.TheJobManager.ClearJob();
                    utility.TheJobManager.AddToJob(() => utility.OnUseInPositionAction(_item, x));
                    utility.TheJobManager.StartJob();
                }
                else
                {
                    _item.TheControllerWithoutBatUsedOnAledProduceAE.Init();
                    _item.TheControllerWithoutBatUsedOnAledTakeAE.Init();
                    _item.TheJobManager.ClearJob();   
                    // The overloaded += appends the dialogue's Play as a job step after the two
                    // animation-event handlers are initialised.
                    _item.TheJobManager += Finder.FindMe<ControllerNoBatteriesOnAledDialogue>().Play;
                    _item.TheJobManager.StartJob();
                }
            });

        _item.UsedOn.AddItem<BatteriesItem>(x =>
            {
                // Batteries are combined only when they come from the inventory; otherwise only
                // the default use dialogue runs.
                if (x.TheState == StandardItem.ItemState.InventoryItem)
                {
                    // Sets the battery bit and shows the batteries before the batteries item
                    // combines and the combine-target signal is dispatched.
                    _item.InsertBatteries();
                    ((BatteriesItem)x).CombineWithController();
                    _item.TheInventorySignals.UseCombineTarget.Dispatch();
                }
                else
                {
                    _item.TheJobManager += _item.DefaultUseDialogue();
                    _item.TheJobManager.StartJob();
                }
            });
    }
}

public class ControllerItem : GrabbableItem
{
    public BatteryGroupId TheBatteryGroupId;
    public ControllerScreenId XboxControllerScreen;

    [Inject]
    public ControllerUsedOnAledAE TheControllerUsedOnAledAE { get; set; }

    /// <summary>
    /// Order matters here: AledHolding is read from the raw argument, then SpecialState is
    /// assigned, and only then does HasBatteries read SpecialState. A saved value with both flags
    /// restores the held pose, disables both colliders and re-inserts the batteries.
    /// </summary>
    public override void SetFromSpecialSave(int saveItemState)
    {
        var controllerState = (ControllerItemId.SpecialStates)saveItemState;

        if (controllerState.HasFlag(ControllerItemId.SpecialStates.AledHolding))
        {
            TheControllerUsedOnAledAE.TakeItem();
            var aled = Finder.FindId<AledItemId>().GenericItem;
            // Plays Aled's Controller_Controller state from its start on layer 0, so a loaded game
            // shows Aled already holding the controller.
            aled.GetAnimator().Play(new AledAnimatorSignals().Controller_Controller.GetName(), layer: 0, normalizedTime: 0);	
            // Both colliders are turned off, so the controller Aled holds gets no physics or mouse
            // hits.
            ItemCollider.enabled = false;
            MouseCollider.enabled = false;
        }	

        SpecialState = saveItemState;

        if (HasBatteries())
        {
            InsertBatteries();
        }		
    }

    public bool IsAledHolding()
    {
        return ((ControllerItemId.SpecialStates)SpecialState).HasFlag(ControllerItemId.SpecialStates.AledHolding);
    }

    public bool HasBatteries()
    {
        return ((ControllerItemId.SpecialStates)SpecialState).HasFlag(ControllerItemId.SpecialStates.HasBatteries);
    }

    [Inject]
    public ControllerWithoutBatUsedOnAledProduceAE TheControllerWithoutBatUsedOnAledProduceAE { get; set; }

    [Inject]
    public ControllerWithoutBatUsedOnAledTakeAE TheControllerWithoutBatUsedOnAledTakeAE { get; set; }

    /// <summary>
    /// ORs the value 2 into SpecialState. ORing again is idempotent, so reloading a state that
    /// already has the bit leaves it unchanged.
    /// </summary>
    public void InsertBatteries()
    {
        SpecialState |= 2;


        // Shows the battery group, brightens the screen and updates the icon, which is cast to
        // ControllerIcon.
        TheBatteryGroupId.gameObject.SetActive(true);
        XboxControllerScreen.TurnOn();
        ((ControllerIcon)Icon).AddBatteries();
    }
}
}
