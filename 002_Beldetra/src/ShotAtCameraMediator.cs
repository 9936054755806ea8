/*
 * Switches to the ShotAtCameraView camera when StartGetShotAt fires and returns to the cinema
 * camera on EndGetShotAt. Both subscriptions share one SignalHandler, created in OnRegister and
 * released in OnRemove.
 */
using Calratec;
using Beldetra.Common;
using Beldetra.Player.Move;
using Beldetra.Refactored;

public class ShotAtCameraMediator : Assets.Beldetra.IoC.Cinema._View.CameraMediator
{
    [Inject]
    public ShotAtCameraView view { get; set; }

    [Inject]
    public Assets.Beldetra.IoC.Cinema.Common.UseCutsceneCamera useCameraSignal { get; set; }

    [Inject]
    public Assets.Beldetra.IoC.Cinema.Common.UseCinemaCamera useCinemaCamera { get; set; }

    [Inject]
    public FrenchEncounterSignals TheFrenchEncounterSignals { get; set; }

    UnityEngine.Camera _theCamera;
    /// <summary>
    /// Resolved lazily from the injected view and kept for later calls.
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
            TheFrenchEncounterSignals.StartGetShotAt);
        theSignalHandler.AddActionToSignal(
            () =>
            {
                StopUsecam();
            },
            TheFrenchEncounterSignals.EndGetShotAt);

    }

    public override void OnRemove()
    {
        base.OnRemove();
        // Guards against OnRemove running without a prior OnRegister.
        if (theSignalHandler != null)
        {
            theSignalHandler.RemoveAll();
        }
    }

    protected override void SetCameraTarget(Assets.Beldetra.IoC.Cinema.Common.CinemaTarget target)
    {
        // Turns the camera on only for a target whose camera hash matches; every other target
        // turns it off.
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
        // Passes this camera to the cutscene signal; StopUsecam later dispatches UseCinemaCamera.
        useCameraSignal.Dispatch(theCamera);
    }

    void StopUsecam()
    {
        useCinemaCamera.Dispatch();
    }
}
