/*
 * Declares a DTOwner subclass that adds no members of its own.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using Calratec.Scripts;
using UnityEngine.UI;
using Calratec.DialogueTrees;

using Beldetra.Common;
using Beldetra.Story;


public class RoverMovedDialogue : DTOwner{}
