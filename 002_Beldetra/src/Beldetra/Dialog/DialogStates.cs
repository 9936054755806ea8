
/*
 * Three dialog states: inactive, in dialog, and dialog while handling movement.
 */
namespace Beldetra.Dialog
{
    public enum DialogStates
    {
        Inactive,
        Dialog,
        DialogHandleMovement
    }
}
