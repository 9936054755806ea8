/*
 * Groups the claw machine's signals and extends the input signal set: button and virtual stick
 * input, joystick moves carrying a two-axis control, frog sleep and claw collider notices, and
 * grab outcomes such as catch, take, fail, grip or an empty close.
 */
using strange.extensions.signal.impl;
using Calratec.InputManager;
public class ClawMachineSignals : Assets.Beldetra.IoC.InputSignals
{
    public Signal EnableButton = new Signal();
    public Signal DisableButton = new Signal();
    public Signal PutFrogsToSleep = new Signal();
    public Signal ClawColliderDisabled = new Signal();

    public Signal PushButton = new Signal();
    public Signal UseVirtualStick = new Signal();
    public Signal StopVirtualStick = new Signal();
    public Signal<ITwoAxisControl> VirtualStickMove = new Signal<ITwoAxisControl>();
    public Signal<ITwoAxisControl> MoveJoystick = new Signal<ITwoAxisControl>();

    public Signal CatchFrog = new Signal();
    public Signal TakeFrog = new Signal();
    public Signal Fail = new Signal();
    public Signal FrogGripped = new Signal();
    public Signal ClawClosedWithoutFrog = new Signal();
}
