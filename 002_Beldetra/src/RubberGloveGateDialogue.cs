/*
 * Empty dialogue owner type that RubberGloveAE finds and plays after the gate gag.
 */
using UnityEngine;
using strange.extensions.context.impl;
using Beldetra.Player.UseEvent;
using Beldetra.InteractiveItem;
using Beldetra.Player;
using Beldetra.Loader;
using Beldetra.Player.Move;

using Calratec;
using Calratec.DialogueTrees;

public class RubberGloveGateDialogue : DTOwner
{
}
