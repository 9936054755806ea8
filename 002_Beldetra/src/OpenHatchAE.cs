/*
 * Plays the hatch-open dialogue at 0.56 of the player's Ladder_HatchOpen state on layer 0.
 * HatchItem.OpenHatch assigns the dialogue just before firing the animation. Unlike the other
 * hatch handlers, no event type is set.
 */
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.Player.Move;
using strange.extensions.context.api;
using strange.extensions.injector.api;
using UnityEngine;

public class OpenHatchAE : AnimationEventHandler
{
    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    public OpenHatchDialogue HatchDialogue;
    public override void Init()
    {
        SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.Ladder_HatchOpen);
        SetAnimator(thePlayer.TheUnityAnimator);
        SetLayer(0);

        Add(0.56f, PlayOpenHatchDialogue);

        InitPost();
    }

    public void PlayOpenHatchDialogue()
    {
        HatchDialogue.Play();
    }
}
