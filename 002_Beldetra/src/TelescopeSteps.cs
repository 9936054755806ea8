/*
 * Steps for the telescope. They resolve the item through TelescopeItemId and check its turn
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

public class TelescopeSteps : ItemSteps
{
    readonly MonoBehaviour _host;
    public TelescopeSteps(MonoBehaviour host)
    {
        _host = host;
    }


    public override StandardItem GetItem()
    {
        return GetItem<TelescopeItemId>();
    }

    TelescopeAnimatorSignals getTelescopeSignals()
    {
        return new TelescopeAnimatorSignals();
    }

    public IEnumerator ThenTheTelescopeTurns()
    {
        // Each call builds a new reader and signals object. ScopeTurn must be entered within 2 s,
        // and Idle within a further 8 s.
        yield return GetAnimatorReader().AssertStateEntered(getTelescopeSignals().BaseLayer_ScopeTurn, 2).ToCoroutine(_host);
        yield return GetAnimatorReader().AssertStateEntered(getTelescopeSignals().BaseLayer_Idle, 8).ToCoroutine(_host);
    }
}
