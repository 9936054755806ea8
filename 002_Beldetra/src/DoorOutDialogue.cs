/*
 * The dialogue tree owner type that DoorItem plays when the player examines the door from its end
 * side.
 */
using Calratec.DialogueTrees;

public class DoorOutDialogue : DTOwner
{
}
