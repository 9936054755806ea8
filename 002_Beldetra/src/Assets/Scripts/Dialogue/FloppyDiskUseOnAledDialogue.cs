/*
 * Empty DTOwner subclass, found on the floppy's id to play the hand-floppy dialogue.
 */
using Calratec.DialogueTrees;

namespace Assets.Scripts.Dialogue
{
public class FloppyDiskUseOnAledDialogue : DTOwner
{
}
}
