/*
 * A marker Id for the menu that ConsoleMenuSwitchCollectionId shows on computer platforms.
 */
using UnityEngine;

namespace Beldetra.GuiInput
{
    public class ComputerMenuId : Id
    {

    }
}
