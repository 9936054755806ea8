/*
 * Runs the shared door-opening scenarios on door A after the story is advanced to LeaveCockpit
 * through the injected signal.
 */
using static IntegrationTest;
using UnityEngine;
using strange.extensions.signal.impl;
using Beldetra.Story;
using strange.extensions.context.impl;
using strange.extensions.context.api;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _OpenDoorA : _OpenDoorTestingComponent
{
    [Inject]
    public ProgressStorySignal _storySignal { get; set; }

    public override void OnStart()
    {
        base.OnStart();

        // Dispatched before InitTest builds the scenarios, so that the story state is in place
        // before any step runs.
        _storySignal.Dispatch(StoryStates.LeaveCockpit);

        InitTest(_doorASteps);
    }
}
