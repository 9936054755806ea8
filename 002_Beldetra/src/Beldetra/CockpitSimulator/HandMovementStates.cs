/*
 * States a cockpit simulator hand can be in: grabbing and moving the throttle, pressing or holding
 * buttons, flicking switches, holding knobs, and returning.
 */
namespace Beldetra.CockpitSimulator
{
    public enum HandMovementStates
    {
        Normal,

        GrabTrottle,

        Throttle,

        ReleaseThrottle,

        PressingButton,

        HoldingButton,

        MovingToSwitch,

        FlickingSwitch,

        GrabKnob,

        HoldingKnob,

        ReturnToPosition,

        ReturnToResting
    }
}
