/*
 * Dialogue tree owner for the use dialogue, found by its type.
 */
using Calratec.DialogueTrees;
namespace Beldetra.Dialogue
{
    public class UseDialogueTree : DTOwner
    {
    }
}
