/*
 * Tells gamepad control apart from mouse and keyboard control.
 */
namespace Beldetra.Conductor
{
    public enum ControlType
    {
        Gamepad,

        MouseAndKeys
    }
}
