/*
 * Base for tests that need the inventory usable. After the shared setup, it advances the story to
 * InventoryOpened through the injected ProgressStorySignal.
 */
using UnityEngine;
using Beldetra.Story;
using Beldetra.Common;
using Beldetra.Demo;
using static IntegrationTest;
using strange.extensions.signal.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;

public class _InsideImperialiseStandardItemTestingComponent : _InsideImperialiseTestingComponent {

    [Inject]
    public ProgressStorySignal _storySignal { get; set; }

    public override void OnStart()
    {
        base.OnStart();
        _storySignal.Dispatch(StoryStates.InventoryOpened);
    }
}
