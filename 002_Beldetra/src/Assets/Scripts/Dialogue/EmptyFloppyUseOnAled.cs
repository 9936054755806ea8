/*
 * Empty DTOwner subclass, found by type when an empty floppy is used on Aled.
 */
using Calratec.DialogueTrees;

namespace Assets.Scripts.Dialogue
{
public class EmptyFloppyUseOnAled : DTOwner
{
}
}
