/*
 * Dialogue tree owner for the no-combine dialogue, found by its type.
 */
using Calratec.DialogueTrees;

public class NoCombineDialogue : DTOwner
{
}
