/*
 * Declares two empty dialogue-owner subclasses, which are told apart only by their types.
 */
using Calratec.DialogueTrees;
using Beldetra.InteractiveItem;

public class TakeCheeseDialogue: DTOwner
{
}
public class UseCheeseAledDialogue : DTOwner
{
}
