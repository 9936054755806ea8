/*
 * Shows the park gate camera while ParkGatecCam is active. Its enter signal dispatches
 * UseCutsceneCamera with the view's Camera, and its exit signal dispatches UseCinemaCamera. The
 * listeners are added directly on register and removed on remove, without a SignalHandler.
 */
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Common;
using BGLog = BGLogging.BGLog;
using Beldetra.Refactored;
using UnityEngine;

public class ParkGateCameraMediator : CameraMediator
{
    [Inject] public ParkGateCamera view { get; set; }

    [Inject] public PlayerStateSignals ThePlayerStateSignals { get; set; }

    [Inject] public UseCutsceneCamera useCameraSignal { get; set; }

    [Inject] public UseCinemaCamera useCinemaCamera { get; set; }

    public override void OnRegister()
    {
        base.OnRegister();

        this.ThePlayerStateSignals.ParkGatecCam.OnEnter.AddListener(StartGate);
        this.ThePlayerStateSignals.ParkGatecCam.OnExit.AddListener(StopGate);
    }
    public override void OnRemove()
    {
        base.OnRemove();

        this.ThePlayerStateSignals.ParkGatecCam.OnEnter.RemoveListener(StartGate);
        this.ThePlayerStateSignals.ParkGatecCam.OnExit.RemoveListener(StopGate);
    }
    protected override void SetCameraTarget(CinemaTarget target)
    {
        Camera theCamera = this.view.GetComponent<Camera>();
        // The camera is enabled only when the target camera's hash code equals its own, and the
        // Camera component is fetched on every call.
        theCamera.enabled = theCamera.GetHashCode() == target.targetCamera.GetHashCode();
    }



    void StartGate()
    {
        this.useCameraSignal.Dispatch(this.view.GetComponent<Camera>());
    }
    void StopGate()
    {
        this.useCinemaCamera.Dispatch();
    }


}
