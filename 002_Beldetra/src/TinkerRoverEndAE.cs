/*
 * Animation event handler for the end of tinkering, reversing TinkerRoverAE. Bound to layer 0 of
 * the Aled item's first animator, it puts the wrench and the rover part back onto their rover
 * pivots and parents both pivot markers under the broken rover marker.
 */
using System.Linq;
using Beldetra.Common;

public class TinkerRoverEndAE : AnimationEventHandler
{
    public TinkerRoverEndAE()
    {
    }

    public override void Init()
    {
        var item = Finder.FindId<AledItemId>().GenericItem; 
        this.SetMachineState(item.TheAnimatorSignals.FixingBeagle_TinkerInspectEnd);
        this.SetAnimator(item.ItemAnimators.FirstOrDefault());
        this.SetLayer(0);
        // The part's time of 0.304 is earlier than the wrench's 0.478, even though the part is
        // added second.
        this.Add(0.478f, SetDownWrench);
        this.Add(0.304f, SetDownPart);

        SetType(EventType.Continous);

        this.InitPost();
    }

    private void SetDownWrench()
    {
        var wrench = Finder.FindId<WrenchId>();
        
        wrench.transform.SetParent(Finder.FindId<WrencRoverPivotId>().transform);
        wrench.transform.localPosition = UnityEngine.Vector3.zero;
        wrench.transform.localEulerAngles = UnityEngine.Vector3.zero;

        var pivot = Finder.FindId<WrenchPivotsId>();
        // Both pivot markers go back under the same RoverBrokenId object, with zeroed local
        // offsets.
        pivot.transform.SetParent(Finder.FindId<RoverBrokenId>().transform);
        pivot.transform.localPosition = UnityEngine.Vector3.zero;
        pivot.transform.localEulerAngles = UnityEngine.Vector3.zero;
    }
    private void SetDownPart()
    {
        var part = Finder.FindId<RoverPartId>();
        
        part.transform.SetParent(Finder.FindId<RoverPartPivotId>().transform);
        part.transform.localPosition = UnityEngine.Vector3.zero;
        part.transform.localEulerAngles = UnityEngine.Vector3.zero;

        var pivot = Finder.FindId<RoverPartPivotsId>();
        pivot.transform.SetParent(Finder.FindId<RoverBrokenId>().transform);
        pivot.transform.localPosition = UnityEngine.Vector3.zero;
        pivot.transform.localEulerAngles = UnityEngine.Vector3.zero;
    }
}
