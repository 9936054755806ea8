/*
 * Reroutes virtual joystick movement into the ending scene's VirtualJoystickMovement signal, where
 * IpodPlaylist treats it as left-hand input.
 */
using Calratec.InputManager;
using Calratec.InputManager.GUI.VirtualStick;
using strange.extensions.mediation.impl;

public class IpodVirtualStickMediator : VirtualStickMediator
{
	[Inject]
	public EndingSceneSignals EndingSignals { get; set; }

	protected override void OnJoystickMove(ITwoAxisControl control)
	{
		EndingSignals.VirtualJoystickMovement.OnStay.Dispatch(control);
	}
}
