/*
 * Member-less DTOwner subclass; PaperClipUsedOnComputerAE finds it with Finder.FindMe and plays
 * it.
 */
using UnityEngine;
using Calratec.DialogueTrees;

public class PaperClipUseDialogue : DTOwner {}
