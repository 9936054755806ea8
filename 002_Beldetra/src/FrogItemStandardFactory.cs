/*
 * Sets up the frog item: standard and grabbable setup first, then its name, the story state on
 * pickup and reactions for the claw machine, Antoine and a cheese slice. After loading,
 * MakePostItems collects a frog saved in the inventory and MakePostLoad wires the animation
 * handlers through Init.
 */
using Beldetra.InteractiveItem;
using Beldetra.Story;

public class FrogItemStandardFactory : IItemFactory
{
    protected readonly FrogItem _item;

    public FrogItemStandardFactory(FrogItem item)
    {
        _item = item;
    }

    public IBeldetraItem Item { get { return _item; } }

    public virtual void Make()
    {
        new ItemFactory(_item).MakeStandardItem();
        new GrabbableItemFactory(_item.TheId).MakeItem(_item);

        //StandardItem
        _item.TriggerName = "Grab";
        _item.DisplayName = "Frog".ToUpper();
        _item.StoryStateToProgressWhenPickedUp = StoryStates.GainFrog;

        _item.UsedOn.AddItem<ClawMachineItem>(x =>
        {
            _item.UseOnClawMachine();            
        });

        _item.UsedOn.AddItem<AntoineItem>(x =>
        {
            _item.UseOnAntoine();
        });

        _item.UsedOn.AddItem<CheeseSliceItem>(x =>
        {
            // Combining needs a plain frog and a slice held in the inventory; a frog already
            // carrying cheese, or a slice still in the world, gets the default use dialogue
            // instead.
            if (_item.IsNormal() && x.TheState == StandardItem.ItemState.InventoryItem)
            {
                if (((CheeseSliceItem)x).IsSwiss)
                    _item.CombineWithSwiss(true);               
                else
                    _item.CombineWithCheddar(true);

                _item.TheInventorySignals.UseCombineTarget.Dispatch();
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
        if(_item.TheState == StandardItem.ItemState.InventoryItem)
            _item.Collect();
    }

    public void MakePostLoad()
    {
        _item.Init();
    }
}
