/*
 * Dialogue tree owner type that DoorFactoy looks up for the door-in dialogue.
 */
using Calratec.DialogueTrees;

public class DoorInDialogue : DTOwner { }
