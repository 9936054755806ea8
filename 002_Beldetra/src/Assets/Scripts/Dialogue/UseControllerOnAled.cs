/*
 * Empty DTOwner subclass, found by type when a powered controller is used on Aled.
 */
using Calratec.DialogueTrees;

namespace Assets.Scripts.Dialogue
{
public class UseControllerOnAled : DTOwner
{
}
}
