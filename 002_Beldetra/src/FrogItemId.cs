/*
 * Scene references read by FrogItem: the mover and its target, one dialogue tree per use, and the
 * two cheese models. The attributes link FrogItem to FrogItemStandardFactory for InsideImperialise
 * and without a level.
 */
using Beldetra.Loader;
using Calratec.DialogueTrees;
using UnityEngine;

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(FrogItem), typeof(FrogItemStandardFactory))]
[ItemFactoryLinkUp(typeof(FrogItem), typeof(FrogItemStandardFactory))]
public class FrogItemId : GenericGrabItemId<FrogItem>
{
    public FrogMoveFrenchCamp Mover;
    public Transform FrogDestination;
    public DTOwner FrogOnClawMachine;
    public DTOwner FrogOnAntoinePlainDialogue;
    public DTOwner FrogOnAntoineCheddarDialogue;
    public DTOwner FrogOnAntoineSwissDialogue;
    public DTOwner CombineWithCheese;
    public DTOwner AledDelegateDialogue;
    public Transform CheddarTransform;
    public Transform SwissTransform;
}
