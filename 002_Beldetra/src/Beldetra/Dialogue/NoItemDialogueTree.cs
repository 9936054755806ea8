/*
 * Dialogue tree owner for the no-item dialogue, found by its type.
 */
using Calratec.DialogueTrees;
namespace Beldetra.Dialogue
{
    public class NoItemDialogueTree : DTOwner
    {
    }
}
