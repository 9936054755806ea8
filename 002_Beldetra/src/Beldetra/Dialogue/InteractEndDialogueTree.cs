/*
 * A dialogue tree owner type for the interact-end dialogue.
 */
using Calratec.DialogueTrees;
namespace Beldetra.Dialogue
{
    public class InteractEndDialogueTree : DTOwner
    {
    }
}
