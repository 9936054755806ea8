/*
 * Forwards each left virtual stick movement to Move OnStay on the normal signal set, whatever the
 * input state.
 */
using Calratec.InputManager;
using Calratec.InputManager.GUI.VirtualStick;
using UnityEngine;

public class RoverVirtualStickMediator : VirtualStickMediator
{
	public RoverVirtualStickMediator() { }
	
	[Inject]
	public RoverMiniGameNormalInputSignals NormalInputSignals { get; set; }
	
	protected override void OnJoystickMove(ITwoAxisControl control)
	{
		NormalInputSignals.Move.OnStay.Dispatch(control);
	}
}
