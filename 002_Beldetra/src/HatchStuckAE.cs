/*
 * Runs events over the player's Ladder_HatchStuck state on layer 0. At its start it plays the
 * stuck sound and switches the player to the HatchLadder state. At 0.56 it plays the dialogue, and
 * at 0.92 it returns the player to Normal. HatchItem.GetStuck assigns HatchDialogue just before
 * firing the animation, so it is set before the 0.56 mark.
 */
using Beldetra.Common;
using Calratec.DialogueTrees;
using Beldetra.Player.Move;
using Beldetra.Refactored;
using strange.extensions.injector.api;
using UnityEngine;

public class HatchStuckAE : AnimationEventHandler
{
    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    [Inject]
    public PlayerSignals ThePlayerSignals { get; set; }

    public HatchNoLubeDialogue HatchDialogue;
    public override void Init()
    {
        SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.Ladder_HatchStuck);
        SetAnimator(thePlayer.TheUnityAnimator);
        SetLayer(0);

        Add(0f, PlaySFX);
        Add(0f, SetHatchCamera);

        Add(0.56f, PlayHatchDialogue);
        Add(0.92f, ReturnCamera);

        SetType(EventType.Continous);
        InitPost();
    }

    public void SetHatchCamera()
    {
        ThePlayerSignals.SetState.Dispatch(PlayerState.HatchLadder);
    }

    public void ReturnCamera()
    {
        ThePlayerSignals.SetState.Dispatch(PlayerState.Normal);
    }

    public void PlaySFX()
    {
        // The sound is looked up by its id each time it plays; nothing is cached here.
        Finder.FindId<HatchStuckSFXId>().Sfx.Play();
    }

    public void PlayHatchDialogue()
    {
        HatchDialogue.Play();
    }

}
