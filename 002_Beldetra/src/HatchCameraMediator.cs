/*
 * Switches to the hatch camera while the player is in the Hatch state. Entering Hatch dispatches
 * UseCutsceneCamera with this view's Camera, and leaving it dispatches UseCinemaCamera.
 * SetCameraTarget enables this camera only when it is the target camera.
 */
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Common;
using Beldetra.Common;
using Beldetra.Refactored;
using UnityEngine;

public class HatchCameraMediator : CameraMediator
{
    [Inject]
    public HatchCameraView view { get; set; }

    [Inject]
    public UseCutsceneCamera useCameraSignal { get; set; }
    [Inject]
    public UseCinemaCamera useCinemaCamera { get; set; }
    [Inject]
    public PlayerStateSignals ThePlayerStateSignals { get; set; }


    Camera _theCamera;

    /// <summary>
    /// Fetched from the view on first use and cached; the lookup runs again only while the cached
    /// value is null.
    /// </summary>
    Camera theCamera
    {
        get
        {
            if (_theCamera == null )
                _theCamera = this.view.GetComponent<Camera>();

            return _theCamera;
        }
    }

    SignalHandler theSignalHandler;

    public override void OnRegister()
    {
        base.OnRegister();


        theSignalHandler = new SignalHandler();

        theSignalHandler.AddActionToSignal(StartHatch, this.ThePlayerStateSignals.Hatch.OnEnter);
        theSignalHandler.AddActionToSignal(StopHatch, this.ThePlayerStateSignals.Hatch.OnExit);
    }

    public override void OnRemove()
    {
        base.OnRemove();

        // Guards against OnRemove running without a prior OnRegister, when the handler would still
        // be null.
        if(theSignalHandler != null)
            theSignalHandler.RemoveAll();
    }
    protected override void SetCameraTarget(CinemaTarget target)
    {
        if(theCamera.GetHashCode() == target.targetCamera.GetHashCode())
        {
            theCamera.enabled = true;
        }
        else
        {
            theCamera.enabled = false;
        }
    }

    void StartHatch()
    {
        this.useCameraSignal.Dispatch(theCamera);
    }
    void StopHatch()
    {
        useCinemaCamera.Dispatch();
    }

}
