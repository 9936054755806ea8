/*
 * Dialogue tree owner for the hatch-opening line, played by OpenHatchAE.
 */
using Calratec.DialogueTrees;

public class OpenHatchDialogue : DTOwner
{
}
