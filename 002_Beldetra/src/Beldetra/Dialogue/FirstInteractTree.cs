/*
 * Dialogue tree owner for the first-interact dialogue, found by its type.
 */
using Calratec.DialogueTrees;
namespace Beldetra.Dialogue
{
    public class FirstInteractTree : DTOwner
    {
    }
}
