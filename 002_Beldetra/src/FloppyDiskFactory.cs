/*
 * Builds a floppy disk item on the standard and grabbable setup, then sets its name, the story
 * state reached on pickup and its reactions when used on a floppy drive, Aled or Gertea.
 * MakePostItems adds one examine point that toggles the lock each time it is examined.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Story;

public class FloppyDiskFactory : IItemFactory
{
    private readonly FloppyDisk _item;

    public FloppyDiskFactory(FloppyDisk item)
    {
        _item = item;
    }

    public IBeldetraItem Item { get { return _item; } }

    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();
        new GrabbableItemFactory(_item.TheId).MakeItem(_item);

        //StandardItem
        _item.TriggerName = "Grab";
        _item.DisplayName = "Floppy Disk".ToUpper();

        //GrabbableItem
        _item.StoryStateToProgressWhenPickedUp = StoryStates.FindFloppy;

        _item.UsedOn.AddItem<FloppyDriveItem>(x =>
        {
            //Starts the job on the FloppyDriveItem
            ((FloppyDiskItemId)_item.TheId).TheFloppyDiskUsedOnComputerJobMaker.Setup(x, _item);
            ((FloppyDiskItemId)_item.TheId).TheFloppyDiskUsedOnComputerJobMaker.StartJob(_item.isLocked());
        });


        _item.UsedOn.AddItem<AledItem>(x =>
        {
            //Starts the job on the Aled
            ((FloppyDiskItemId)_item.TheId).TheFloppyDiskUsedOnAled.Setup(x, _item);
            ((FloppyDiskItemId)_item.TheId).TheFloppyDiskUsedOnAled.StartJob();                       
        });

        _item.UsedOn.AddItem<GerteaItem>(x =>
        {
            ((FloppyDiskItemId)_item.TheId).UseOnGertea.Play();
        });        

        _item.IsMetal = true;
    }

    public void MakePostItems()
    {
        MakeExaminePoints();
    }

    public void MakePostLoad() { }

    public void MakeExaminePoints()
    {
        ExaminePoint point = _item.TheId.FindId<ItemExaminePointId>().TheExaminePoint;
        // The toggle goes through Lock and Unlock with sound, so the flag, the tab position and
        // the driver achievement all follow.
        point.ExaminationAction = () =>
        {
            var disk = _item;
            if (disk.isLocked())
                disk.Unlock();
            else
                disk.Lock();
        };

        _item.ExaminePoints.Add(point);
    }
}
