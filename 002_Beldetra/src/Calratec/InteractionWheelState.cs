/*
 * States of the interaction wheel, including waits on its animator while opening or closing.
 */
namespace Calratec
{
    public enum InteractionWheelState
    {
        Open,
        ButtonActive,
        Closed,
        WaitingForAnimator,
		WaitingforAnimatorClosing
}
}
