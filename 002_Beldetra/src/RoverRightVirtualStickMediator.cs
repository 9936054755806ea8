/*
 * Forwards each right virtual stick movement to AuxilliaryMove OnStay on the normal signal set,
 * whatever the input state.
 */
using Calratec.InputManager;
using Calratec.InputManager.GUI.VirtualStick;
using UnityEngine;

public class RoverRightVirtualStickMediator : VirtualStickMediator
{
	public RoverRightVirtualStickMediator() { }
	
	[Inject]
	public RoverMiniGameNormalInputSignals NormalInputSignals { get; set; }
	
	protected override void OnJoystickMove(ITwoAxisControl control)
	{
		NormalInputSignals.AuxilliaryMove.OnStay.Dispatch(control);
	}
}
