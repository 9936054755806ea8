/*
 * Dialogue tree owner for the examine dialogue, found by its type.
 */
using Calratec.DialogueTrees;
namespace Beldetra.Dialogue
{
    public class ExamineDialogueTree : DTOwner
    {
    }
}
