/*
 * Builds the safety instructions as a grabbable item with both colliders turned off. After load it
 * adds one examine point whose action swaps the selected inventory item for the paper clip and
 * shows it.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Calratec;

public class SafetyInstructionFactory : IItemFactory
{
    private readonly SafteyInstructions _item;

    public SafetyInstructionFactory(SafteyInstructions item)
    {
        _item = item;
    }

    public IBeldetraItem Item
    {
        get { return _item; }
    }

    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();
        new GrabbableItemFactory(_item.TheId).MakeItem(_item);

        _item.TriggerName = "Grab";
        _item.DisplayName = "Safety Instructions".ToUpper();
        _item.ItemCollider.enabled = false;
        _item.MouseCollider.enabled = false; 
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
        MakeExaminePoints();
    }

    public void MakeExaminePoints()
    {
        // Expects an ItemExaminePointId reachable from the item's Id; its existing examine point
        // is reused rather than created.
        ExaminePoint ep = _item.TheId.FindId<ItemExaminePointId>().TheExaminePoint;
        ep.ExaminationAction = () =>
        {
            ep.Unhighlight();

            _item.TheInventorySignals.ReplaceSelected.Dispatch((GrabbableItem)Finder.FindId<PaperClipItemId>().Item);
            Finder.FindId<PaperClipItemId>().Item.OnLook();
        };

        _item.ExaminePoints.Add(ep);
    }
}
