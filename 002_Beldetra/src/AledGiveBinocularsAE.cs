/*
 * Animation event for the player's FrenchCamp_LookBinocularsTake state on layer 0: at 0.22 it
 * calls ParentToEnglishRightHand on the injected binoculars. Init sets the state, animator, layer,
 * event and AutoRemove type, then calls InitPost last.
 */
using Beldetra.Common;
using Beldetra.Player;
using Beldetra.Player.Move;
using UnityEngine;

public class AledGiveBinocularsAE : AnimationEventHandler
{
    [Inject] public IPlayerMoveMono ThePlayer { get; set; }
    [Inject] public BinocularItem Binoculars { get; set; }

    public override void Init()
    {
        SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.FrenchCamp_LookBinocularsTake);
        SetAnimator(ThePlayer.TheUnityAnimator);
        SetLayer(0);
        Add(0.22f, TakeBinoculars);
        SetType(EventType.AutoRemove);

        InitPost();
    }

    private void TakeBinoculars()
    {
        Binoculars.ParentToEnglishRightHand();
    }
}
