/*
 * Empty DTOwner subclass, found on the motor's id when it is given to Aled.
 */
using Calratec.DialogueTrees;

namespace Assets.Scripts.Dialogue
{
public class UseMotorOnAled : DTOwner
{
}
}
