/*
 * Registers a one-off animation event on the player's Outside_ShipExit state, on layer 0 of the
 * player's animator. At normalized time 0.7 it calls Aled.PlayerExitShip, so Aled must be assigned
 * before Init.
 */
using Beldetra.Common;
using UnityEngine;
using Beldetra.Player.Move;

public class AledExitShipAE : AnimationEventHandler
{
    [Inject] public IPlayerMoveMono Player { get; set; }

    public AledOutsideItem Aled;

    public override void Init()
    {
        SetMachineState(Player.theTestPlayer.TheAnimatorSignals.Outside_ShipExit);
        SetAnimator(Player.TheUnityAnimator);
        SetLayer(0);
        Add(0.7f, ExitShip);

        SetType(EventType.AutoRemove);

        InitPost();
    }

    private void ExitShip()
    {
        Aled.PlayerExitShip();
    }
}
