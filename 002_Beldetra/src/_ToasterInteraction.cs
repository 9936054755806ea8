/*
 * Integration scenario: the player goes to the toaster's destination and interacts with it, and
 * the toaster must then attack the player.
 */
using UnityEngine;
using static IntegrationTest;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _ToasterInteraction : _InsideImperialiseTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _englishSteps.GivenIsAtDestination(_toasterSteps.GetItem().ItemDestination),
                    _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
                    _toasterSteps.ThenTheToasterAttacksThePlayer());
    }
}
