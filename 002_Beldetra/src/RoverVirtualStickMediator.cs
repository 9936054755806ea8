using Calratec.EntityAndComponent;
using Calratec.InputManager;
using Calratec.InputManager.GUI.VirtualStick;
using Beldetra.Clickable;
using UnityEngine;
using Calratec.Pooling;

/// <summary>
/// Left touch stick: each move dispatches the stay event of the main Move signal.
/// </summary>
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
