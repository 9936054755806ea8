/*
 * Links ClawMachineItem to its factory for the default setup and for the InsideImperialise level.
 * It also holds the dialogues for interacting with a frog and for examining sleeping frogs.
 */
using Calratec.DialogueTrees;
using Beldetra.Achievements;
using Beldetra.InteractiveItem;
using Beldetra.Loader;
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.mediation.api;
using strange.extensions.injector.api;

[ItemFactoryLinkUp(typeof(ClawMachineItem), typeof(ClawMachineFactory), true)]
[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(ClawMachineItem), typeof(ClawMachineFactory), true)]
public class ClawMachineItemId : GenericItemId<ClawMachineItem> {
    public DTOwner InteractWithFrog;
    public DTOwner ExamineFrogsAsleep;
}
