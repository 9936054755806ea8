/*
 * Empty DTOwner subclass, found on the floppy's id when used on sleeping Aled.
 */
using Calratec.DialogueTrees;

namespace Assets.Scripts.Dialogue
{

public class FloppyDiskUseSleepingAled : DTOwner
{

}
}
