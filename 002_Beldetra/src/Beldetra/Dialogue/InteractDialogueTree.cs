/*
 * Dialogue tree owner for the interact dialogue, found by its type.
 */
using Calratec.DialogueTrees;
namespace Beldetra.Dialogue
{
    public class InteractDialogueTree : DTOwner
    {
    }
}
