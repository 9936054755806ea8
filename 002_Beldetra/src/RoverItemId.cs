/*
 * Links DeadRoverItem and its factory to this Id for both Imperialise levels and with no level
 * given. DialogueNoRock is the conversation the item plays outside FindRock.
 */
using Calratec.DialogueTrees;
using UnityEngine;

[ItemFactoryLinkUp(Beldetra.Loader.Levels.OutsideImperialise, typeof(DeadRoverItem), typeof(DeadRoverItemItemFactory))]
[ItemFactoryLinkUp(Beldetra.Loader.Levels.InsideImperialise, typeof(DeadRoverItem), typeof(DeadRoverItemItemFactory))]
[ItemFactoryLinkUp(typeof(DeadRoverItem), typeof(DeadRoverItemItemFactory))]
public class RoverItemId : GenericGrabItemId<DeadRoverItem>
{
	public DTOwner DialogueNoRock;
}
