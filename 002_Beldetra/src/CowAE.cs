/*
 * Animation event handler for the cow's crash animation. Init binds it to the cow's animator, its
 * BaseLayer_Crash state and layer 0, and registers Crash at the 0.22 mark. cow must be assigned
 * before Init, which CowId does after injection. Crash triggers the player's AledSpillage
 * animation, runs the item's talk action and dispatches four camera shakes of falling strength.
 */
using Beldetra.Common;
using UnityEngine;
using Beldetra.Player.Move;
using UnityEngine.AI;
using strange.extensions.mediation.impl;
using Beldetra.InteractionWheel;
using Beldetra.Refactored;
using Assets.Beldetra.IoC.Cinema.Common;

public class CowAE : AnimationEventHandler
{
    public CowId cow;
    [Inject]
    public AddCameraShake shakeSignal { get; set; }
    [Inject]
    public IPlayerMoveMono playerMono { get; set; }

    public override void Init()
    {
        SetMachineState(cow.AnimatorSignals.BaseLayer_Crash);
        SetAnimator(cow.GetAnimator);
        SetLayer(0);
        Add(0.22f, Crash);
        InitPost();
    }

    void Crash()
    {
        playerMono.TheUnityAnimator.SetTrigger("AledSpillage");
        Finder.FindId<AledItemId>().GenericItem.OnTalk();
        shakeSignal.Dispatch(new CameraShakeValue(0.4f, 0.4f));
        shakeSignal.Dispatch(new CameraShakeValue(0.2f, 0.5f));
        shakeSignal.Dispatch(new CameraShakeValue(0.2f, 0.6f));
        shakeSignal.Dispatch(new CameraShakeValue(0.1f, 0.7f));
    }
}
