/*
 * Ties PurseItem to PurseItemFactory for InsideImperialise and the default case, and holds the
 * injected UsePurseAE and the three DTOwner dialogues that PurseItem and its factory play.
 */
using UnityEngine;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Calratec.DialogueTrees;
using Beldetra.Player.UseEvent;

public class PurseClawMachinePositionId : Id {}

[ItemFactoryLinkUp(Beldetra.Loader.Levels.InsideImperialise, typeof(PurseItem), typeof(PurseItemFactory))]
[ItemFactoryLinkUp(typeof(PurseItem), typeof(PurseItemFactory))]
public class PurseItemId : GenericGrabItemId<PurseItem>
{
    [Inject]
    public UsePurseAE PurseAE { get; set; }

    public DTOwner UseOnAntoine;
    public DTOwner UseOnAled;
    public DTOwner UseOnClawMachine;
}
