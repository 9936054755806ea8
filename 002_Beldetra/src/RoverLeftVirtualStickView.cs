/*
 * Adds nothing to RoverVirtualStickView, so it behaves identically as a distinct type.
 */
using Beldetra.Player.Move;
using Calratec.InputManager.GUI.VirtualStick;

public class RoverLeftVirtualStickView : RoverVirtualStickView
{
}
