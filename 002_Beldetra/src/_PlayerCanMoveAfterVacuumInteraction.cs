/*
 * Integration scenario: the player interacts with the vacuum and the vacuum attacks. A (0,-1) move
 * is then fed in, and the player must reach distance 0.5f from the vacuum's destination, which
 * shows that control returns after the attack.
 */
using static IntegrationTest;
using UnityEngine;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _PlayerCanMoveAfterVacuumInteraction : _InsideImperialiseTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _englishSteps.GivenIsAtDestination(_vacuumSteps.GetItem().ItemDestination),
                    _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
                    _vacuumSteps.ThenTheVacuumAttacksThePlayer(),
                    _inputSteps.WhenInputsAre("(0,-1) > Move"),
                    _englishSteps.ThenThePlayerHasDistanceFromPosition(_vacuumSteps.GetItem().ItemDestination, 0.5f));
    }

    /// <summary>
    /// Without this per-frame refresh, the move input would not keep driving the player.
    /// </summary>
    private void Update() { FakeInputer.UpdateUsingLastInputString(); }
}
