/*
 * Tilts the joystick model toward MoveJoystick input, snapped to three poses: up, left or centred.
 * Update eases the local rotation a fraction 4 × deltaTime of the way to the target each frame.
 */
using Calratec.InputManager;
using strange.extensions.mediation.impl;
using UnityEngine;

public class Joystick : View
{
    [Inject]
    public ClawMachineSignals TheClawMachineSignals { get; set; }

    private const float DirectionSensitivity = 0.8f;

    private SignalHandler theSignalHandler;

    public float MaxRotation;

    Quaternion TargetRotation = Quaternion.identity;

    float LerpTime = 4;


    [PostConstruct]
    public void OnConstruct()
    {
        theSignalHandler = new SignalHandler();
        theSignalHandler.AddActionToSignal<ITwoAxisControl>(SetPosition, TheClawMachineSignals.MoveJoystick);
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (theSignalHandler != null)
            theSignalHandler.RemoveAll();
    }

    public void SetPosition(ITwoAxisControl control)
    {
        Vector2 dir = Vector2.zero;

        // Input counts only above magnitude 0.3 and within about 37° of up or left, where the dot
        // product exceeds 0.8. For example, (-0.5, 0.1) normalises to about (-0.98, 0.2), which
        // fails up and passes left. Down, right and diagonal input such as (0.7, 0.7) give the
        // centred pose.
        if (control.Value.magnitude > 0.3f)
        {
            if (IsUp(control.Value))
            {
                dir = Vector2.up;
            }
            else if (IsLeft(control.Value))
            {
                dir = Vector2.left;
            }
        }

        TargetRotation = Quaternion.Euler(new Vector3(MaxRotation * dir.x, 0, MaxRotation * dir.y));
    }

    private bool IsUp(Vector2 value)
    {
        return Vector2.Dot(value.normalized, Vector2.up) > DirectionSensitivity;
    }

    private bool IsLeft(Vector2 value)
    {
        return Vector2.Dot(value.normalized, Vector2.left) > DirectionSensitivity;
    }

    void Update()
    {
        transform.localRotation = Quaternion.Lerp(transform.localRotation, TargetRotation, LerpTime * Time.deltaTime);
    }
}
