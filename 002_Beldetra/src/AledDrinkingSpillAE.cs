/*
 * Runs Aled's tea-spill animation events. It watches the CockpitSeat_Spillage state on layer 0 of
 * Aled's first item animator. At time 0 it performs the SpillTea action, and at 0.16 it dispatches
 * the tea-spill particle signal.
 */
using System.Linq;
using Beldetra.Common;

public class AledDrinkingSpillAE : AnimationEventHandler
{
    [Inject]
    public TeaSpillSignals teaSpillSignals { get; set; }

    public override void Init()
    {
        AledItem aledItem = Finder.FindId<AledItemId>().GenericItem;

        SetMachineState(aledItem.TheAnimatorSignals.CockpitSeat_Spillage);
        SetAnimator(aledItem.ItemAnimators.FirstOrDefault());
        SetLayer(0);

        Add(0f, SpitTea);
        Add(.16f, StartParticleEffects);
        InitPost();
    }

    void SpitTea()
    {
        Finder.FindMe<SpillTea>().PerformAction();
    }

    void StartParticleEffects()
    {
        teaSpillSignals.StartParticleEffects.Dispatch();
    }
}
