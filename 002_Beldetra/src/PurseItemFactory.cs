/*
 * Builds the purse as a grabbable item and wires its uses. On the claw machine it runs
 * PurseItem.UseOnClawMachine, while Antoine, Aled and AledOutside each only play a dialogue held
 * on PurseItemId, with both Aled variants sharing UseOnAled. MakePostLoad hands off to
 * PurseItem.PostLoad so a removed purse is hidden after loading.
 */
using UnityEngine;
using Beldetra.InteractiveItem;
using Beldetra.Story;

public class PurseItemFactory : IItemFactory
{
    private readonly PurseItem _item;

    public PurseItemFactory(PurseItem item)
    {
        _item = item;
    }

    public IBeldetraItem Item { get { return _item; } }
       
    
    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();
        new GrabbableItemFactory(_item.TheId).MakeItem(_item);

        _item.ItemType = ItemTypes.Grabbable;
        _item.TriggerName = "Grab";
        _item.DisplayName = "Purse".ToUpper();
        _item.StoryStateToProgressWhenPickedUp = StoryStates.FindCoins;

        _item.UsedOn.AddItem<ClawMachineItem>(x => { _item.UseOnClawMachine(x); }); 
        _item.UsedOn.AddItem<AntoineItem>(x => { ((PurseItemId)_item.TheId).UseOnAntoine.Play(); });
        _item.UsedOn.AddItem<AledItem>(x => { ((PurseItemId)_item.TheId).UseOnAled.Play(); });
        _item.UsedOn.AddItem<AledOutsideItem>(x => { ((PurseItemId)_item.TheId).UseOnAled.Play(); });
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
        _item.PostLoad();
    }
}
