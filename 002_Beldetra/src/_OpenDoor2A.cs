/*
 * Runs the shared door-opening scenarios against door 2A's helper.
 */
using static IntegrationTest;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _OpenDoor2A : _OpenDoorTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        InitTest(_door2ASteps);
    }
}
