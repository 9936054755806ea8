/*
 * Dialogue tree owner for the tutorial cancel-interact dialogue, found by type.
 */
using Calratec.DialogueTrees;
namespace Beldetra.Dialogue
{
    public class TutorialCancelInteractTree : DTOwner
    {
    }
}
