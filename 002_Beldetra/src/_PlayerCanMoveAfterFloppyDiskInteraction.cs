/*
 * Integration scenario: the player picks up the floppy disk and its icon reaches the selected
 * slot. A (0,-1) move is then fed in, and the player must end up at distance 1f from the disk's
 * destination, which shows that the pick-up did not leave them stuck.
 */
using static IntegrationTest;
using UnityEngine;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _PlayerCanMoveAfterFloppyDiskInteraction : _InsideImperialiseTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _englishSteps.GivenIsAtDestination(_floppyDiskSteps.GetGrabItem().ItemDestination),
                    _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
                    _englishSteps.ThenThePlayerPicksUpItem(),
                    _floppyDiskSteps.ThenIconIsAddedToInventory(_inventorySteps.GetItemSelected().transform),
                    _inputSteps.WhenInputsAre("(0,-1) > Move"),
                    _englishSteps.ThenThePlayerHasDistanceFromPosition(_floppyDiskSteps.GetItem().ItemDestination, 1f));
    }

    /// <summary>
    /// Reapplies the last input string every frame, so that the move keeps pushing the player.
    /// </summary>
    private void Update() { FakeInputer.UpdateUsingLastInputString(); }
}
