/*
 * Switches to the hatch-ladder camera while the player is in the HatchLadder state, which
 * LadderAscendAE enters partway through the ladder climb. Entering dispatches UseCutsceneCamera
 * with this view's Camera, and leaving dispatches UseCinemaCamera. SetCameraTarget enables this
 * camera only when it is the target camera.
 */
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Common;
using Beldetra.Common;
using Beldetra.Refactored;
using UnityEngine;

public class HatchLadderCameraMediator : CameraMediator
{
    [Inject]
    public HatchLadderCameraView view { get; set; }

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
            if (_theCamera == null)
                _theCamera = this.view.GetComponent<Camera>();

            return _theCamera;
        }
    }

    SignalHandler theSignalHandler;

    public override void OnRegister()
    {
        base.OnRegister();


        theSignalHandler = new SignalHandler();

        theSignalHandler.AddActionToSignal(StartHatchLadder, this.ThePlayerStateSignals.HatchLadder.OnEnter);
        theSignalHandler.AddActionToSignal(StopHatchLadder, this.ThePlayerStateSignals.HatchLadder.OnExit);
    }

    public override void OnRemove()
    {
        base.OnRemove();

        // Guards against OnRemove running without a prior OnRegister, when the handler would still
        // be null.
        if (theSignalHandler != null)
            theSignalHandler.RemoveAll();
    }
    protected override void SetCameraTarget(CinemaTarget target)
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

    void StartHatchLadder()
    {
        this.useCameraSignal.Dispatch(theCamera);
    }
    void StopHatchLadder()
    {
        useCinemaCamera.Dispatch();
    }

}
