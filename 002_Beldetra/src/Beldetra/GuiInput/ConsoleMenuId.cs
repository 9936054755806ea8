/*
 * A marker Id for the menu that ConsoleMenuSwitchCollectionId shows on console and mobile
 * platforms.
 */
using UnityEngine;

namespace Beldetra.GuiInput
{
    public class ConsoleMenuId : Id
    {
    }
}
