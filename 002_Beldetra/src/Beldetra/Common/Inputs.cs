/*
 * Names the logical game inputs: action, examine, cancel, inventory and pause buttons, X and Y
 * axes for movement and for an auxiliary movement pair, and four menu navigation directions.
 */
namespace Beldetra.Common
{
    public enum Inputs
    {
        LEFT_ACTION,
        RIGHT_ACTION,
        ACTION_BUTTON,
        EXAMINE_BUTTON,
        CANCEL_BUTTON,
        INVENTORY_BUTTON,
        PAUSE_BUTTON,
        MOVE_X_AXIS,
        MOVE_Y_AXIS,
        AUXILLIARYMOVE_X_AXIS,
        AUXILLIARYMOVE_Y_AXIS,
        MENU_NAVIGATION_UP,
        MENU_NAVIGATION_DOWN,
        MENU_NAVIGATION_LEFT,
        MENU_NAVIGATION_RIGHT
    }
}
