/*
 * Mediates the camera used during the player's trip. Entering the Trip player state requests a
 * cutscene with this camera, and leaving it hands control back to the cinema camera. Each
 * camera-target change enables this Camera only when it matches the target. Subscriptions are made
 * on register and all removed on remove.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.Cinema._View;
using UnityEngine;

using Beldetra.Refactored;

public class PowerTripCameraMediator : CameraMediator 
{
    private Camera _theCamera;
    /// <summary>
    /// Fetched lazily from the view and cached.
    /// </summary>
    private Camera theCamera
    {
        get
        {
            if (_theCamera == null)
            {
                _theCamera = view.GetComponent<Camera>();
            }
        
            return _theCamera;
        }
    }

    [Inject]
    public new PowerTripCamera view { get; set; }

    [Inject]
    public UseCutsceneCamera useCameraSignal { get; set; }

    [Inject]
    public UseCinemaCamera useCinemaCamera { get; set; }

    [Inject]
    public PlayerStateSignals ThePlayerStateSignals { get; set; }

    private SignalHandler theSignalHandler;

    public override void OnRegister()
    {
        base.OnRegister();

        theSignalHandler = new SignalHandler ();
        theSignalHandler.AddActionToSignal (StartTrip, ThePlayerStateSignals.Trip.OnEnter);
        theSignalHandler.AddActionToSignal (EndTrip, ThePlayerStateSignals.Trip.OnExit);
    }

    public override void OnRemove()
    {
        base.OnRemove();

        if (theSignalHandler != null)
        {
            theSignalHandler.RemoveAll ();
        }
    }

    /// <summary>
    /// The hash codes of the two cameras decide the match; any mismatch disables this camera.
    /// </summary>
    protected override void SetCameraTarget (CinemaTarget target)
    {
        if (theCamera.GetHashCode() == target.targetCamera.GetHashCode())
        {
            theCamera.enabled = true;
        }
        else
        {
            theCamera.enabled = false;
        }
    }

    void StartTrip()
    {
        useCameraSignal.Dispatch (theCamera);
    }

    void EndTrip()
    {
        useCinemaCamera.Dispatch ();
    }
}
