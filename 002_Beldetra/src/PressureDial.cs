/*
 * A console dial that reports itself over threshold once the depressurise signal has fired. It
 * subscribes after injection and unsubscribes when destroyed.
 */
using strange.extensions.context.api;
using UnityEngine;

public class PressureDial : ConsoleDial
{
    [Inject]
    public Assets.Beldetra.IoC.CockpitSim.DepressuriseCabinSignal DepressuriseSignal { get; set; }

    private bool hasTriggered;

    /// <summary>
    /// This becomes true on the first depressurise signal and stays true, because nothing resets
    /// it.
    /// </summary>
    public override bool isOverThreshold
    {
        get
        {
            return hasTriggered;
        }
    }

    [PostConstruct(2)]
    public void OnConstruct2()
    {
        // Subscribes here, after the injected signal is set, and is paired with the removal in
        // OnDestroy.
        DepressuriseSignal.AddListener(Trigger);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        DepressuriseSignal.RemoveListener(Trigger);
    }

    public void Trigger()
    {
        hasTriggered = true;
    }
}
