/*
 * Dialogue owner type for using the metal detector on Aled; it adds no members.
 */
using Calratec.DialogueTrees;

public class UseMetalDetectorAledDialogue : DTOwner
{
}
