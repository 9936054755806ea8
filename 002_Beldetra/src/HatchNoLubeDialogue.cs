/*
 * Dialogue tree owner for the stuck-hatch line, played by HatchStuckAE.
 */
using Calratec.DialogueTrees;

public class HatchNoLubeDialogue : DTOwner
{
}
