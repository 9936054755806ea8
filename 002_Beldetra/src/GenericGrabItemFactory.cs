/*
 * Gives a grabbable item the standard and grabbable setup with the Grab trigger, an empty display
 * name and no reactions. Make does not call MakeExaminePoints; TestingGrabItemId calls it after
 * loading, and its point only logs when examined.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;

public class GenericGrabItemFactory : IItemFactory
{
    private readonly GrabbableItem _item;

    public GenericGrabItemFactory(GrabbableItem item)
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
        _item.DisplayName = string.Empty.ToUpper();
    }

    public void MakePostItems() { }

    public void MakePostLoad() { }

    public void MakeExaminePoints()
    {
        ExaminePoint point = _item.TheId.FindId<ItemExaminePointId>().TheExaminePoint;
        point.ExaminationAction = () =>
        {         
            UnityEngine.Debug.Log("Examined");
        };

        _item.ExaminePoints.Add(point);
    }
}
