/*
 * Player states, from Normal and Cockpit through activities such as sofa sitting, treadmill,
 * fridge, claw machine, bicycle, hatch and ladder, several camera states, and two rock states.
 */
namespace Beldetra.Refactored
{
    public enum PlayerState
    {
        Normal,

        Cockpit,

        BlockingInteractionWheelAndInventory,

        AutoMove,

        Map,

        SofaSitting,

        Treadmill,

        Fridge,

        AutoPosition,

        ClawMachine,

        Bicycle,

        Trip,

        Hatch,

        HatchLadder,

        HatchLadderNoCam,

        KittyCam,

        ParkGateCam,

        TubemanCam,

        SupplyCrate,

        LandingZoneRock,

        NomansLandRock
    }
}
