/*
 * Runs the shared door-opening scenarios against door B's helper.
 */
using static IntegrationTest;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _OpenDoorB : _OpenDoorTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();
        
        InitTest(_doorBSteps);
    }
}
