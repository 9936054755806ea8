/*
 * Registers one animation event on the Aled item's first animator: at point 0.57 of the sleeping
 * pickup-controller state on layer 0, it calls the item's PickupController.
 */
using Beldetra.Common;
using System.Linq;
using UnityEngine;

public class AledPickupControllerAE : AnimationEventHandler
{
    AledItemId aled;
    public override void Init()
    {
        aled = Finder.FindId<AledItemId>();
        SetMachineState(aled.GenericItem.TheAnimatorSignals.Sleeping_PickUpController);
        SetAnimator(aled.GenericItem.ItemAnimators.FirstOrDefault());
        SetLayer(0);
        Add(.57f, PickupController);
        InitPost();
    }

    void PickupController()
    {
        aled.GenericItem.PickupController();
    }
}
