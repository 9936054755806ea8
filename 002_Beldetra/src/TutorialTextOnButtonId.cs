/*
 * A marker for the tutorial text that InteractionWheelButtonCollectionId toggles.
 */
using UnityEngine;

public class TutorialTextOnButtonId : Id
{

}
