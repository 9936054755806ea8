/*
 * A DTOwner with no additions; its distinct type lets code locate this particular dialogue owner.
 */
using Calratec.DialogueTrees;

public class PostRoverDialogue : DTOwner
{
}
