/*
 * Integration scenario for the tray table. The player is placed at its destination and pulled back
 * slightly, then interacts. The check then compares the player's animator time with the tray
 * table's first animator, to see that the two animations stay in step.
 */
using UnityEngine;
using Beldetra.Story;
using Beldetra.Common;
using Beldetra.Demo;
using static IntegrationTest;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _AnimationsLoopInTimeOnInteraction : _InsideImperialiseTestingComponent
{
    //Tray Table
    public override void OnStart()
    {
        base.OnStart();

        // The offset is 0.3 units against the destination's facing; a forward of (0,0,1) gives
        // (0,0,-0.3).
        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _englishSteps.GivenIsAtDestination(_trayTableSteps.GetItem().ItemDestination),
                    _englishSteps.GivenValueIsAddedToPosition((_trayTableSteps.GetItem().ItemDestination.forward * -0.3f)),
                    _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
                    _englishSteps.TheAnimatorTimeIsEqualToTrayTableAnimation(_trayTableSteps.GetFirstAnimator()));
    }
}
