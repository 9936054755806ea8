/*
 * Empty DTOwner subclass, found by type to play the controller-without-batteries dialogue.
 */
using Calratec.DialogueTrees;

namespace Assets.Scripts.Dialogue
{
public class ControllerNoBatteriesOnAledDialogue : DTOwner
{
}	
}
