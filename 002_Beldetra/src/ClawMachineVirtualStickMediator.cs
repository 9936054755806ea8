/*
 * Shows the claw machine's virtual stick only while the player state is ClawMachine, and forwards
 * its input. Update polls GetState every frame and switches the view on or off when the state no
 * longer matches. Moves are sent as VirtualStickMove. On stop, the control is zeroed and sent once
 * more so listeners see a centred stick, then StopVirtualStick is dispatched.
 */
using System.Collections.Generic;
using Calratec.InputManager;
using Calratec.InputManager.GUI.VirtualStick;
using Beldetra.Refactored;

public class ClawMachineVirtualStickMediator : VirtualStickMediator
{
    [Inject]
    public ClawMachineSignals TheClawMachineSignals { get; set; }
    [Inject]
    public PlayerSignals ThePlayerSignals { get; set; }

    readonly List<PlayerState> _enabledStates = new List<PlayerState>
    {
        PlayerState.ClawMachine,
    };

    protected void Update()
    {
        if (view.IsActive)
        {
            if (!_enabledStates.Contains(ThePlayerSignals.GetState.Invoke()))
                view.TurnOff();
        }
        else
        {
            if (_enabledStates.Contains(ThePlayerSignals.GetState.Invoke()))
                view.TurnOn();
        }
    }

    protected override void OnJoystickMove(ITwoAxisControl control)
    {
        TheClawMachineSignals.VirtualStickMove.Dispatch(control);
    }

    protected override void OnStop()
    {
        control.Value = UnityEngine.Vector2.zero;
        TheClawMachineSignals.VirtualStickMove.Dispatch(control);
        TheClawMachineSignals.StopVirtualStick.Dispatch();
    }
}
