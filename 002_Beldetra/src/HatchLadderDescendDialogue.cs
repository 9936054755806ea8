/*
 * Dialogue tree owner for the ladder-descent line, looked up by type in HatchItem.Descend.
 */
using Calratec.DialogueTrees;

public class HatchLadderDescendDialogue : DTOwner
{
}
