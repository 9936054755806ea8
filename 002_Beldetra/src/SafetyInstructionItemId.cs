/*
 * Links SafteyInstructions to SafetyInstructionFactory through the factory link-up attribute with
 * an extra true argument, and otherwise adds nothing to the generic grab Id.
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
using strange.extensions.signal.impl;

using IOC = Beldetra.Loader;

[ItemFactoryLinkUpAttribute(typeof(SafteyInstructions), typeof(SafetyInstructionFactory), true)]
public class SafetyInstructionItemId : GenericGrabItemId<SafteyInstructions>
{
}
