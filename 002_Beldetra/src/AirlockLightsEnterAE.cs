/*
 * Registers two events on layer 0 of the player's animator during the ship-entry door state:
 * lights on at 0, off at 0.98. Lights must be set before they fire.
 */
using UnityEngine;
using Beldetra.Player.Move;
using Beldetra.Common;
using Beldetra.Refactored;

public class AirlockLightsEnterAE : AnimationEventHandler
{
	[Inject]
	public IPlayerMoveMono Player { get; set; }
	public AirlockLights Lights { get; set; }
    public override void Init()
    {
        SetMachineState(Player.theTestPlayer.TheAnimatorSignals.OpenDoor_EnterShip);
        SetAnimator(Player.TheUnityAnimator);
        SetLayer(0);
        Add(0, TurnOn);
        Add(0.98f, TurnOff);
        SetType(AnimationEventHandler.EventType.Continous);

        InitPost();
    }

    private void TurnOn()
	{
		Lights.Activate();
	}

	private void TurnOff()
	{
		Lights.Deactivate();
	}
}
