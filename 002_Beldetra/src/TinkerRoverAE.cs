/*
 * Animation event handler for the start of Aled's tinkering. Init binds it to that state on layer
 * 0 of the Aled item's first animator, registers two callbacks at 0.36 and 0.405, and calls
 * InitPost only after everything is registered. The callbacks move the wrench into Aled's left
 * hand and the rover part into the right hand.
 */
using System.Linq;
using Beldetra.Common;

public class TinkerRoverAE : AnimationEventHandler
{
    public TinkerRoverAE()
    {
    }

    public override void Init()
    {
        var item = Finder.FindId<AledItemId>().GenericItem;

        this.SetMachineState(item.TheAnimatorSignals.FixingBeagle_TinkerStart);
        this.SetAnimator(item.ItemAnimators.FirstOrDefault());
        this.SetLayer(0);

        this.Add(0.36f, PickUpWrench);
        this.Add(0.405f, PickUpPart);

        SetType(EventType.Continous);

        this.InitPost();
    }

    private void PickUpWrench()
    {
        // The wrench is parented to its pivot marker, then that marker to the hand. The zeroed
        // local values mean the hierarchy alone sets the final pose.
        var wrench = Finder.FindId<WrenchId>();
        
        wrench.transform.SetParent(Finder.FindId<WrenchAledPivotId>().transform);
        wrench.transform.localPosition = UnityEngine.Vector3.zero;
        wrench.transform.localEulerAngles = UnityEngine.Vector3.zero;

        var pivot = Finder.FindId<WrenchPivotsId>();
        pivot.transform.SetParent(Finder.FindId<AledLeftHandId>().transform);
        pivot.transform.localPosition = UnityEngine.Vector3.zero;
        pivot.transform.localEulerAngles = UnityEngine.Vector3.zero;
    }

    private void PickUpPart()
    {
        var part = Finder.FindId<RoverPartId>();
        
        part.transform.SetParent(Finder.FindId<RoverPartAledPivotId>().transform);
        part.transform.localPosition = UnityEngine.Vector3.zero;
        part.transform.localEulerAngles = UnityEngine.Vector3.zero;

        var pivot = Finder.FindId<RoverPartPivotsId>();
        pivot.transform.SetParent(Finder.FindId<AledRightHandId>().transform);
        pivot.transform.localPosition = UnityEngine.Vector3.zero;
        pivot.transform.localEulerAngles = UnityEngine.Vector3.zero;
    }
}
