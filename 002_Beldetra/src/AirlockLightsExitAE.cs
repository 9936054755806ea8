/*
 * Registers one event on layer 0 during the ship-exit door state that turns the airlock lights on
 * at 0.18. AirlockLights sets Lights before calling Init.
 */
using UnityEngine;
using Beldetra.Player.Move;
using Beldetra.Common;
using Beldetra.Refactored;

public class AirlockLightsExitAE : AnimationEventHandler
{
	[Inject]
	public IPlayerMoveMono Player { get; set; }
	public AirlockLights Lights { get; set; }
    public override void Init()
    {
        SetMachineState(Player.theTestPlayer.TheAnimatorSignals.OpenDoor_ExitShip);
        SetAnimator(Player.TheUnityAnimator);
        SetLayer(0);
        Add(0.18f, TurnOn);
        SetType(AnimationEventHandler.EventType.Continous);

        InitPost();
    }

    private void TurnOn()
	{
		Lights.Activate();
	}

}
