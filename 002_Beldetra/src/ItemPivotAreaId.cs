/*
 * Init builds the pivot area once, from its own transform and the ItemActivePivotId found through
 * FindItemComponentId; Pivy refers to the same object. An area that is already set skips this.
 */
using Beldetra.Common;
using UnityEngine;

public class ItemPivotAreaId : Id
{
    public ItemPivotArea TheItemPivotArea;
    
    public ItemPivotArea Pivy;

    public override void Init()
    {
        if (TheItemPivotArea != null)
        {
            return;
        }

        TheItemPivotArea = new ItemPivotArea
        {
            TheActivePivot = this.FindItemComponentId<ItemActivePivotId>().transform,
            TheTransform = transform,
        };

        Pivy = TheItemPivotArea;
    }
}
