/*
 * Physical controller inputs: four action buttons, stick axes, d-pad directions, bumpers, triggers
 * and a menu button. Each stick appears as separate vertical and horizontal members.
 */
namespace Calratec.InputManager
{
    public enum ButtonInput
    {
        Action1,
        Action2,
        Action3,
        Action4,
        LeftStickVertical,
        LeftStickHorizontal,
        RightStickVertical,
        RightStickHorizontal,
        DPadUp,
        DPadDown,
        DPadLeft,
        DPadRight,
        LeftBumper,
        LeftTrigger,
        RightBumper,
        RightTrigger,
        Menu
    }
}
