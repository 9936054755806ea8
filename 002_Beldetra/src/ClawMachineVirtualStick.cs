/*
 * A VirtualStickView whose BlocksRaycasts always returns false, so it never blocks raycasts.
 */
using Calratec.InputManager.GUI.VirtualStick;

public class ClawMachineVirtualStick : VirtualStickView
{
    public override bool BlocksRaycasts
    {
        get
        {
            return false;
        }
    }
}
