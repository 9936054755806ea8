/*
 * Binds the controller item to ControllerItemFactory, both in general and in the InsideImperialise
 * level. Its special state is a flag set, for example 3 meaning both AledHolding and HasBatteries.
 */
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Loader;
using Beldetra.Player.UseEvent;
using Beldetra.Story;
using System;
using UnityEngine;

[ItemFactoryLinkUp(typeof(ControllerItem), typeof(ControllerItemFactory), false)]
[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(ControllerItem), typeof(ControllerItemFactory), false)]
public class ControllerItemId : GenericGrabItemId<ControllerItem>
{
    [Inject]
    public UseableItem TheUseableItem { get; set; }
    [Flags]
    public enum SpecialStates
    {
        AledHolding = 1,
        HasBatteries = 2,
    }
}
