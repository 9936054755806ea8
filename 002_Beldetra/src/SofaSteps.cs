/*
 * Steps for the sofa, which only narrow the item lookup to SofaItemId.
 */
using Beldetra.Common;
using Beldetra.Inventory;
using UnityEngine;
using Calratec.UnityExtensions;
using Calratec;
using Beldetra.InteractiveItem;
using Calratec.Signals;

public class SofaSteps : ItemSteps
{

    UnityEngine.MonoBehaviour _mono;
    public SofaSteps(MonoBehaviour mono)
    {
        _mono = mono;
    }

    public override StandardItem GetItem()
    {
        return GetItem<SofaItemId>();
    }
}
