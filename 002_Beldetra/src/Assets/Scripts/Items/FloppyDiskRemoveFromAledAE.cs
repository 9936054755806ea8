/*
 * Animation-event handler on Aled's animator. At the 0.5 mark of the Controller_InstallDriver
 * state on layer 0, it returns the floppy disk to holding.
 */
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

namespace Assets.Scripts.Items
{
public class FloppyDiskRemoveFromAledAE : AnimationEventHandler
{
    [Inject] public IPlayerMoveMono thePlayer { get; set; }

    public override void Init()
    {
        var aled = Finder.FindId<AledItemId>().GenericItem;

        SetMachineState(aled.TheAnimatorSignals.Controller_InstallDriver);
        SetAnimator(aled.TheAnimatorMachine.TheAnimatorReader.TheAnimator);
        SetLayer(layer : 0);
        Add(0.5f, ReturnLeftHandItem);

        // InitPost runs only after the state, animator, layer and event are set.
        InitPost();
    }

    void ReturnLeftHandItem()
    {
        var floppyId = Finder.FindId<FloppyDiskItemId>();
        // When no floppy id is found, the event does nothing.
        if (floppyId != null)
        {
            var floppy = floppyId.Item as GrabbableItem; 
            floppy.ReturnItemToHolding(true);
        }	        
    }		

}
}
