/*
 * Animates the physical claw-machine button and its lit or unlit look from ClawMachineSignals. A
 * PushButton signal runs a coroutine that moves ButtonPivot to PushedPosition in 0.1 seconds and
 * back to its start pose in 0.6 seconds. Meanwhile, the button cap's local height follows how
 * close the pivot is to the button's start position. Both legs share the time, MaxTime and
 * start/end fields, so each leg sets them before GoToPosition runs.
 */
using System.Collections;
using strange.extensions.mediation.impl;
using UnityEngine;

public class ClawMachineButton : View
{
    public MeshRenderer EnabledButton;
    public MeshRenderer DisabledButton;

    /// <summary>
    /// Only buttonDownY gets 0.015 here; buttonUpY is read from the local height in OnConstruct.
    /// </summary>
    float buttonUpY, buttonDownY = 0.015f;
    Vector3 buttonStartPosition;

    public AnimationCurve curve;

    Vector3 initalPosition;
    Quaternion initalRotation;

    public Transform PushedPosition;
    public Transform ButtonPivot;

    Vector3 startPosition = Vector3.zero;
    Vector3 endPosition = Vector3.zero;
    Quaternion startRotation = Quaternion.identity;
    Quaternion endRotation = Quaternion.identity;

    SignalHandler theSignalHandler;

    float time, MaxTime;

    float MinDistance = 0.285f, MaxDistance = 0.3f;

    [Inject]
    public ClawMachineSignals TheClawMachineSignals { get; set; }

    [PostConstruct]
    public void OnConstruct()
    {
        theSignalHandler = new SignalHandler();
        theSignalHandler.AddActionToSignal(OnButtonPressed, TheClawMachineSignals.PushButton);

        theSignalHandler.AddActionToSignal(EnableLight, TheClawMachineSignals.EnableButton);
        theSignalHandler.AddActionToSignal(DisableLight, TheClawMachineSignals.DisableButton);

        buttonUpY = transform.localPosition.y;
        buttonStartPosition = transform.position;

        initalPosition = ButtonPivot.position;
        initalRotation = ButtonPivot.rotation;

        // Starts unlit; in this class only EnableLight, reached through EnableButton or a direct
        // call, lights it again.
        DisableLight();
    }

    public void EnableLight()
    {
        EnabledButton.enabled = true;
        DisabledButton.enabled = false;
    }

    public void DisableLight()
    {
        EnabledButton.enabled = false;
        DisabledButton.enabled = true;
    }

    public void OnButtonPressed()
    {
        StartCoroutine(PushButton());
    }

    IEnumerator PushButton()
    {
        startPosition = ButtonPivot.position;
        endPosition = PushedPosition.position;
        startRotation = ButtonPivot.rotation;
        endRotation = PushedPosition.rotation;

        time = 0;
        MaxTime = 0.1f;

        yield return StartCoroutine(GoToPosition());

        startPosition = ButtonPivot.position;
        endPosition = initalPosition;
        startRotation = ButtonPivot.rotation;
        endRotation = initalRotation;

        time = 0;
        MaxTime = 0.6f;

        yield return StartCoroutine(GoToPosition());
    }

    IEnumerator GoToPosition()
    {
        while(time < MaxTime)
        {
            time += Time.deltaTime;

            float percComplete = curve.Evaluate(time / MaxTime);

            ButtonPivot.position = Vector3.Lerp(startPosition, endPosition, percComplete);

            // Within MaxDistance of the start, the cap height is interpolated by a. For example,
            // dist 0.2925 gives a = (0.2925 - 0.285) / 0.015 = 0.5, halfway between buttonDownY
            // and buttonUpY. Entering this range also switches the light off.
            float dist = Vector3.Distance(ButtonPivot.position, buttonStartPosition);
            if(dist < MaxDistance)
            {
                DisableLight();
                float a = (dist - MinDistance) / (MaxDistance - MinDistance);
                transform.localPosition = new Vector3(transform.localPosition.x, buttonDownY + (buttonUpY - buttonDownY) * a, transform.localPosition.z);
            }
            else
                transform.localPosition = new Vector3(transform.localPosition.x, buttonUpY, transform.localPosition.z);

            ButtonPivot.rotation = Quaternion.Lerp(startRotation, endRotation, percComplete);

            yield return null;
        }
    }
}
