/*
 * Steps for the tray table. They resolve the item through TraytableItemId and check its stow
 * animation on the item's first animator.
 */
using Beldetra.Common;
using Beldetra.Inventory;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Calratec.UnityExtensions;
using Calratec;
using Beldetra.InteractiveItem;
using Calratec.Signals;

public class TrayTableSteps : ItemSteps
{

    readonly MonoBehaviour _host;
    public TrayTableSteps(MonoBehaviour host)
    {
        _host = host;
    }



    public override StandardItem GetItem()
    {
        return GetItem<TraytableItemId>();
    }

    TraytableAnimatorSignals getSignals()
    {
        return new TraytableAnimatorSignals();
    }

    public IEnumerator ThenTheTrayTableGetsStode()
    {
        // Stow must be entered within 2 s, then Stowed within a further 8 s, each through a new
        // reader.
        yield return GetAnimatorReader().AssertStateEntered(getSignals().BaseLayer_Stow, 2).ToCoroutine(_host);
        yield return GetAnimatorReader().AssertStateEntered(getSignals().BaseLayer_Stowed, 8).ToCoroutine(_host);

    }
}
