/*
 * Builds the rock as a grabbable item and registers four uses. Antoine, EmergencyStopSwitchItem
 * and WashingMachineItem go to methods on RockItem. AledOutside only plays the UseOnAledDialogue
 * held on RockItemId. MakePostLoad calls RockItem.Init once loading is done.
 */
using UnityEngine;
using Beldetra.InteractiveItem;
using Beldetra.Story;

public class RockItemFactory : IItemFactory
{
    [Inject]
    public AntoineItem Antoine { get; set; }

    private readonly RockItem _item;

    public RockItemFactory(RockItem item)
    {
        _item = item;
    }

    public IBeldetraItem Item { get { return _item; } }
       
    
    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();
        new GrabbableItemFactory(_item.TheId).MakeItem(_item);

        _item.TriggerName = "Grab";
        _item.DisplayName = "Rock".ToUpper();
        _item.StoryStateToProgressWhenPickedUp = StoryStates.FindRock;

        MakeUse();
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
		_item.Init();
    }

    public void MakeUse()
    {
        _item.UsedOn.AddItem<AntoineItem>(x => { _item.UseOnAntoine(); });
        _item.UsedOn.AddItem<AledOutsideItem>(x => { ((RockItemId)_item.TheId).UseOnAledDialogue.Play(); });
        _item.UsedOn.AddItem<EmergencyStopSwitchItem>(x => 
		{
			_item.UseOnStopSwitch(x);
		});
		_item.UsedOn.AddItem<WashingMachineItem>(x => { _item.UseOnWashingMachine(x);});
    }
}
