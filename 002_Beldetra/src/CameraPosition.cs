/*
 * Eases this object toward a target transform chosen through the SetCameraPosition signal, with a
 * fixed 0.6 s smooth time. A null target means the Default transform.
 */
using Assets.Beldetra.IoC.CockpitSim;
using strange.extensions.context.api;
using strange.extensions.signal.impl;
using UnityEngine;

public class CameraPosition : Calratec.Scripts.BGView
{
    public Transform Default;

    private Transform targetPosition;
    private Vector3 velocity;

    private const float SmoothTime = 0.6f;

    private SignalHandler theSignalHandler;

    [Inject]
    public SetCameraPosition setTarget { get; set; }

    public void SetPosition(Transform newPosition)
    {
        // A null transform selects Default, so the signal can send null to return the camera.
        if (newPosition != null)
            targetPosition = newPosition;
        else
            targetPosition = Default;
    }

    [PostConstruct]
    public void OnConstruct()
    {
        // Runs after injection, so setTarget is already set. The handler keeps the subscription so
        // OnDestroy can remove it.
        theSignalHandler = new SignalHandler();
        theSignalHandler.AddActionToSignal<Transform>(SetPosition, setTarget);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        if (theSignalHandler != null)
        {
            theSignalHandler.RemoveAll();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Nothing moves until the first SetPosition call, because the target starts null.
        if (targetPosition != null)
            transform.position = Vector3.SmoothDamp(transform.position, targetPosition.position, ref velocity, SmoothTime);
    }
}
