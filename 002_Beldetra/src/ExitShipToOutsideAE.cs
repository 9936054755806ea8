/*
 * Animation event handler on layer 0 of the player's Outside_ShipExit state that dispatches
 * SwitchCamera at the 0.8 mark. AirlockCameraMediator calls Init and listens to SwitchCamera to
 * release the airlock camera.
 */
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;
using strange.extensions.injector.api;
using Calratec;
using strange.extensions.signal.impl;

public class ExitShipToOutsideAE : AnimationEventHandler
{
    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    /// <summary>
    /// Created with the object, so listeners can subscribe before or after Init.
    /// </summary>
    public Signal SwitchCamera = new Signal();

    public override void Init()
    {
        SetLayer(0);
        SetAnimator(thePlayer.TheUnityAnimator);
        SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.Outside_ShipExit);

        Add(0.8f, SwitchCamera.Dispatch);

        InitPost();
    }
}
