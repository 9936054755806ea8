/*
 * Id component for the outside ship item. It defines the item's save flags and publishes the item
 * through ImperialiseOutsideItemSignals.GetItem. On Start it gives the item and the boarding event
 * handler references to each other before initialising that handler and the landing handler. It
 * forwards its per-frame update calls to the item, which drives the item's animator machine.
 */
using System;
using UnityEngine;

using Beldetra.Story;
using Beldetra.Loader;
using strange.extensions.injector.api;
using Beldetra.Refactored;
using Calratec.DialogueTrees;
using Beldetra.Common;
using Calratec.Extensions;
using UnityEngine.SceneManagement;

[ItemFactoryLinkUp(Levels.OutsideImperialise, typeof(ImperialiseOutsideItem), typeof(ImperialiseOutsideFactory))]
[ItemFactoryLinkUp(typeof(ImperialiseOutsideItem), typeof(ImperialiseOutsideFactory))]
public class ImperialiseOutsideItemId : GenericItemId<ImperialiseOutsideItem>
{
    private SignalHandler _signalHandler = new SignalHandler();

    /// <summary>
    /// Unlocked and Open take values 1 and 2; ExitOne (4) and ExitTwo (8) are the two bits of the
    /// exit counter kept by ImperialiseOutsideItem.
    /// </summary>
    [Flags]
    public enum SpecialStates
    {
        Normal = 0,
        Unlocked = 1 << 0,
        Open = 1 << 1,
        ExitOne = 1 << 2,
        ExitTwo = 1 << 3
    }

    [Inject]
    public EnterShipToOutsideAE theEnterShipAe { get; set; }

    [Inject]
    public ShipLandingAE LandingAE { get; set; }

    [Inject]
    public StorySignals TheStorySignals { get; set; }

    [Inject]
    public ImperialiseOutsideItemSignals _impOutside { get; set; }

    public DTOwner CantReturnDialogue;
    [PostConstruct]
    public void PostConstrct()
    {
        // The lambda reads GenericItem when invoked, not when assigned, so callers get whatever
        // item is current at that time.
        _impOutside.GetItem = () => { return GenericItem; };
    }
    protected override void OnStart()
    {
        base.OnStart();
        // Both references are set before theEnterShipAe.Init runs.
        GenericItem.theEnterShipAe = theEnterShipAe;
        theEnterShipAe.ShipItemId = this;
        theEnterShipAe.Init();
        LandingAE.Init();
    }

    public override void OnUpdate()
    {
        base.OnUpdate();
        // The item may not exist yet, so forwarding is skipped until it does.
        if (GenericItem != null)
        {
            GenericItem.OnUpdate();
        }
    }

    public override void OnLateUpdate()
    {
        base.OnLateUpdate();
        if (GenericItem != null)
        {
            GenericItem.OnLateUpdate();
        }
    }
}
