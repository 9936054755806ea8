/*
 * Switches the cutscene camera to this view's camera when FrenchEncounterSignals.StartEncounter
 * fires, and hands control back to the cinema camera on EndEncounter. Both subscriptions go
 * through one SignalHandler, created in OnRegister and released in OnRemove. SetCameraTarget
 * enables or disables the camera depending on whether it is the target.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using Beldetra.Common;
using Assets.Beldetra.IoC.Cinema;
using Beldetra.Refactored;

public class FrenchEncounterCamMediator : Assets.Beldetra.IoC.Cinema._View.CameraMediator {

    [Inject]
    public FrenchEncounterCam view { get; set; }

    [Inject]
    public Assets.Beldetra.IoC.Cinema.Common.UseCutsceneCamera useCameraSignal { get; set; }

    [Inject]
    public Assets.Beldetra.IoC.Cinema.Common.UseCinemaCamera useCinemaCamera { get; set; }

    [Inject]
    public FrenchEncounterSignals TheFrenchEncounterSignals { get; set; }

    UnityEngine.Camera _theCamera;
    /// <summary>
    /// Fetched from the view on first use and cached. The Unity null check fetches it again if the
    /// cached camera has been destroyed.
    /// </summary>
    private UnityEngine.Camera theCamera
    {
        get
        {
            if (_theCamera == null)
            {
                _theCamera = view.GetComponent<UnityEngine.Camera>();
            }
            return _theCamera;
        }
    }

    SignalHandler theSignalHandler;

    public override void OnRegister()
    {
        base.OnRegister();
        theSignalHandler = new SignalHandler();
        theSignalHandler.AddActionToSignal(
        () =>
        {
            UseCam();
        },
            TheFrenchEncounterSignals.StartEncounter);
        theSignalHandler.AddActionToSignal(
            () =>
            {
                StopUsecam();
            },
            TheFrenchEncounterSignals.EndEncounter);

    }

    public override void OnRemove()
    {
        base.OnRemove();
        // This is null when OnRegister never ran, so the handler is only released if it was
        // created.
        if (theSignalHandler != null)
        {
            theSignalHandler.RemoveAll();
        }
    }

    protected override void SetCameraTarget(Assets.Beldetra.IoC.Cinema.Common.CinemaTarget target)
    {
        // Cameras are matched by hash code, and any other target turns this camera off.
        if (theCamera.GetHashCode() == target.targetCamera.GetHashCode())
        {
            theCamera.enabled = true;
        }
        else
        {
            theCamera.enabled = false;
        }
    }

    void UseCam()
    {
        useCameraSignal.Dispatch(theCamera);
    }

    void StopUsecam()
    {
        useCinemaCamera.Dispatch();
    }
}
