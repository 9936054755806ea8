/*
 * Runs Aled's tea-spit animation events. It watches the CockpitSeat_DrinkingSpit state on layer 0
 * of Aled's first item animator. At time 0 it performs the SpitTea action, and at 0.08 it
 * dispatches the tea-spill particle signal.
 */
using System.Linq;
using Beldetra.Common;

public class AledDrinkingSpitAE : AnimationEventHandler
{
    [Inject]
    public TeaSpillSignals teaSpillSignals { get; set; }

    public override void Init()
    {
        AledItem aledItem = Finder.FindId<AledItemId>().GenericItem;

        SetMachineState(aledItem.TheAnimatorSignals.CockpitSeat_DrinkingSpit);
        SetAnimator(aledItem.ItemAnimators.FirstOrDefault());
        SetLayer(0);

        Add(0f, SpitTea);
        Add(.08f, StartParticleEffects);
        InitPost();
    }

    void SpitTea()
    {
        Finder.FindMe<SpitTea>().PerformAction();
    }

    void StartParticleEffects()
    {
        teaSpillSignals.StartParticleEffects.Dispatch();
    }
}
