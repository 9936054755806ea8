/*
 * Checks that using an item makes its TheId transform a child of the scene's ItemHolding object.
 */
using Beldetra.Common;
using Beldetra.Inventory;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Calratec.UnityExtensions;
using Calratec;
using Calratec.Common;

public class ItemHoldingSteps
{
    private readonly MonoBehaviour _host;
    public ItemHoldingSteps(MonoBehaviour host)
    {
        _host = host;
    }

    public ItemHoldingId GetItemHolding()
    {
        return Finder.FindId<ItemHoldingId>();
    }

    public IEnumerator ThenItemIsDeclaredUsed(GrabbableItem item)
    {
        // Waits up to 2 s for the reparenting, and the ItemHoldingId is looked up again on every
        // call.
        yield return item.TheId.transform.AssertIsChildOf(GetItemHolding().transform, 2).ToCoroutine(_host);

    }
}
