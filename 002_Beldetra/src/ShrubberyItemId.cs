/*
 * Scene Id for the shrubbery item. It registers ShrubberyItemFactory for the inside level, the
 * outside level and with no level, and names the shrubbery's trowel states.
 */
using Beldetra.Loader;
using Calratec;
using UnityEngine;
using strange.extensions.context.impl;
using Beldetra.Player.UseEvent;
using Beldetra.InteractiveItem;
using Beldetra.Player;
using Beldetra.Player.Move;
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.Inventory;
using Calratec.Dialogue;
using Beldetra.Refactored;

using IOC = Beldetra.Loader;
using strange.extensions.signal.impl;

[ItemFactoryLinkUpAttribute(Levels.InsideImperialise, typeof(ShrubberyItem), typeof(ShrubberyItemFactory))]
[ItemFactoryLinkUpAttribute(Levels.OutsideImperialise, typeof(ShrubberyItem), typeof(ShrubberyItemFactory))]
[ItemFactoryLinkUpAttribute(typeof(ShrubberyItem), typeof(ShrubberyItemFactory))]
public class ShrubberyItemId : GenericGrabItemId<ShrubberyItem>
{
    /// <summary>
    /// These are not flags: HasTrowel is 0 and NoTrowel is 1, so only one state holds at a time.
    /// </summary>
    public enum SpecialStates
    {
        HasTrowel,
        NoTrowel
    }
}
