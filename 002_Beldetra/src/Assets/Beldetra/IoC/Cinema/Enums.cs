/*
 * Names cutscene cameras, mouse navigation states and two cinema helper enums. MouseNavigation is
 * a flags set whose members combine, while the other enums name single choices.
 */
using System;

namespace Assets.Beldetra.IoC.Cinema
{
    public enum CutsceneCameras
    {
        Cinema,
        CliffCamera,
        CliffLadderCamera,
        BinocularCamera,
        FrenchEncounterA,
        FrenchEncounterB,
        FrenchEncounterC,
        EncounterRunaway,
        EnterCamp,
        EncounterClose,
        ExitShipA,
        ExitShipB,
        EndingA,
        EndingB,
        EndingC,
        EndingD,
        EndingCutsceneCam,
        CliffCameraB,
        ClawMachineStartCam,
        EndingE,
        EagleA,
        EagleB,
        EagleC,
        EagleEnd,
        EncounterPierre,
        EagleD,
        PostCredits
    }

    /// <summary>
    /// Members are powers of two combined with |, so Dialogue | Inventory gives 9. Show is zero,
    /// meaning no flag is set, and HasFlag(Show) is always true, so test it with == instead.
    /// </summary>
    [Flags]
    public enum MouseNavigation
    {
        Show = 0,
        Dialogue = 1,
        Player = 2,
        InteractionWheelOpen = 4,
        Inventory = 8
    }
}

namespace Assets.Beldetra.IoC.Cinema.Common
{
    public enum CinemaTypes
    {
        TagName
    }

    public enum ArrowPosition
    {
        Top,
        Bottom,
        Left,
        Right
    }
}
