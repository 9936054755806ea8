/*
 * Dialogue owner types for the claw machine's catch and fail outcomes.
 */
using Calratec.DialogueTrees;
using UnityEngine;

public class ClawMachineCatchDialogue : Calratec.DialogueTrees.DTOwner {
}

public class ClawMachineFailDialogue : Calratec.DialogueTrees.DTOwner {
}
