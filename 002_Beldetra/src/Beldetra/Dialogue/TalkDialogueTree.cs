/*
 * Dialogue tree owner for the talk dialogue, found by its type.
 */
using Calratec.DialogueTrees;
namespace Beldetra.Dialogue
{
    public class TalkDialogueTree : DTOwner
    {
    }
}
