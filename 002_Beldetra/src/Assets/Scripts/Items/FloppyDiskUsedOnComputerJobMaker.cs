/*
 * Builds the job for using the floppy disk on the computer. Until SaveDrivers is complete, it
 * advances the story to the locked or unlocked insert state. It then queues an optional move to
 * the target and the use, and inserts the disk when the use animation ends. After SaveDrivers only
 * the use dialogue plays. Setup must be called first.
 */
using Assets.Scripts.Items;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Player.UseEvent;
using Beldetra.Story;

namespace Assets.Scripts.Items
{
public class FloppyDiskUsedOnComputerJobMaker
{
    private FloppyDisk _item;
    private StandardItem _usedOnItem;

    [Inject] 
    public PlayerTaskGenerator ThePlayerTaskGenerator { get; set; }

    [Inject]
    public GenericUseItemAE TheGenericUseItemAE { get; set; }	

    public void Setup(IBeldetraItem usedOnItem, FloppyDisk item)
    {
        _usedOnItem = usedOnItem as StandardItem;
        _item = item;
    }	

    public void StartJob(bool locked = false)
    {
        initJob(locked);
    }

    void initJob(bool locked)
    {
        if (!_item.StoryManager.isStateComplete(StoryStates.SaveDrivers))
        {
            if (locked)
                _item.ProgressStory.Dispatch(StoryStates.InsertLockedFloppy);
            else
                _item.ProgressStory.Dispatch(StoryStates.InsertUnlockedFloppy);

            _item.TheJobManager.ClearJob();
            // The move step is added only when the target has a destination; otherwise the use
            // runs from where the player stands.
            if (_usedOnItem.ItemDestination != null)
                _item.TheJobManager += ThePlayerTaskGenerator.AutoMoveAndPosition(_usedOnItem.ItemDestination);

            _item.TheJobManager += () => UseOnItem();
            _item.TheJobManager.StartJob();
        }
        else
        {
            _item.Dialogue.PlayUse();
        }
    }

    public void UseOnItem()
    {
        new ItemJobs(_item).UseOnItem(_item, _usedOnItem, "Use");

        // UseEndAction is set after Init. At the end of the use animation, the use ends via
        // UseEndWithoutReturn and the disk is inserted.
        TheGenericUseItemAE.Init();	
        TheGenericUseItemAE.UseEndAction = () =>
        {
            TheGenericUseItemAE.UseEndWithoutReturn();
            _item.Insert();
        };
    }
}
}
