/*
 * Id component for the hatch that defines its save flags and passes lifecycle events to the item.
 * On PostConstruct it listens for story-state exit, and when OpenHatch ends it opens the hatch
 * instantly if it is not already open. Enabling the component only raises a flag, and the item's
 * OnEnable runs on the next LateUpdate, once per enable.
 */
using System;
using Beldetra.Story;
using strange.extensions.injector.api;
using UnityEngine;

[ItemFactoryLinkUp(typeof(HatchItem), typeof(HatchFactory))]
[ItemFactoryLinkUp(Beldetra.Loader.Levels.InsideImperialise, typeof(HatchItem), typeof(HatchFactory))]
public class HatchItemId : GenericItemId<HatchItem>
{
    private SignalHandler theSignalHandler;

    /// <summary>
    /// Bit flags stored in the item's SpecialState: Unlocked is 1, Open is 2, and both together are
    /// 3.
    /// </summary>
    [Flags]
    public enum SpecialStates
    {
        Normal = 0,
        Unlocked = 1<<0,
        Open = 1<<1
    }

    [Inject]
    public StorySignals TheStorySignals { get; set; }

    [Inject]
    public HatchAnimationSyncGroup TheHatchAnimationSyncGroup { get; set; }

    [PostConstruct]
    public void PostConstrct()
    {
        // A handler is created only if none exists yet, so an existing one is reused.
        if (theSignalHandler == null)
        {
            theSignalHandler = new SignalHandler();
        }

        theSignalHandler.
            AddActionToSignal<StoryStates>((state) =>
        { 
            if (state == StoryStates.OpenHatch)
            {
                GenericItem.OnOpenDebug();
            }
        }, TheStorySignals.OnStoryStateExit);
    }

    private bool needsEnabled;
    private void OnEnable() {
        needsEnabled = true;
    }
    /// <summary>
    /// Clears the flag before calling the item, so each enable produces exactly one item OnEnable
    /// call.
    /// </summary>
    private void LateUpdate()
    {
        if (needsEnabled)
        {
            needsEnabled = false;
            GenericItem.OnEnable();
        }
    }
}
