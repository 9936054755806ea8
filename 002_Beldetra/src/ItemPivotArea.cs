/*
 * ReturnPivots reparents the active pivot back under the area's own transform.
 */
using UnityEngine;

public class ItemPivotArea
{
    public Transform TheActivePivot;
    public Transform TheTransform;

    public void ReturnPivots()
    {
        TheActivePivot.parent = TheTransform;
    }
}
