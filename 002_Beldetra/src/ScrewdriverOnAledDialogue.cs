/*
 * Marker dialogue owner that the screwdriver finds under its id and plays when used on Aled.
 */
using UnityEngine;
using Calratec.DialogueTrees;

public class ScrewdriverOnAledDialogue : DTOwner
{
}
