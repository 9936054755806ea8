/*
 * Links the kitty-cam view's Camera to camera switching. Entering the player's KittyCam state
 * dispatches the cutscene-camera signal carrying that Camera. Leaving the state dispatches the
 * signal that goes back to the cinema camera. Listeners are added after base registration and
 * removed before base removal.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.injector.impl;
using Beldetra.Story;
using Calratec;
using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.Cinema._View;
using Beldetra.Refactored;

public class KittyCamMediator : CameraMediator
{
    [Inject]
    public KittyCamView view { get; set; }

    [Inject]
    public PlayerStateSignals ThePlayerStateSignals { get; set; }

    [Inject]
    public UseCutsceneCamera useCameraSignal { get; set; }

	[Inject]
	public UseCinemaCamera useCinemaCamera { get; set; }

    public override void OnRegister()
    {
        base.OnRegister();

        ThePlayerStateSignals.KittyCam.OnEnter.AddListener(StartUseMap);
        ThePlayerStateSignals.KittyCam.OnExit.AddListener(StopUseMap);
    }

    public override void OnRemove()
    {
        ThePlayerStateSignals.KittyCam.OnEnter.RemoveListener(StartUseMap);
        ThePlayerStateSignals.KittyCam.OnExit.RemoveListener(StopUseMap);

        base.OnRemove();
    }

    protected override void SetCameraTarget(CinemaTarget target)
    {
        Camera cam = view.GetComponent<Camera>();
        // The camera is enabled only when its hash code matches the target camera's, so every
        // other cinema target switches this camera off.
        cam.enabled = cam.GetHashCode() == target.targetCamera.GetHashCode();
    }

    void StartUseMap()
    {
        useCameraSignal.Dispatch( view.GetComponent<Camera>() );
    }

    void StopUseMap()
    {
        useCinemaCamera.Dispatch();
    }
}
