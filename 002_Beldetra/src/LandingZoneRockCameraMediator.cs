/*
 * Switches to the landing-zone rock camera while the player is in the LandingZoneRock state, and
 * dispatches UseCinemaCamera when that state exits. Each landing-zone rock interaction re-aims the
 * view at the rock. Every listener added in OnRegister is removed in OnRemove, so a removed
 * mediator stops reacting.
 */
using Beldetra.Common;
using Beldetra.Refactored;
using UnityEngine;

public class LandingZoneRockCameraMediator : Assets.Beldetra.IoC.Cinema._View.CameraMediator
{
    [Inject]
    public LandingZoneRockCameraView view { get; set; }

    [Inject]
    public PlayerStateSignals ThePlayerStateSignals { get; set; }

    [Inject]
    public Assets.Beldetra.IoC.Cinema.Common.UseCutsceneCamera useCameraSignal { get; set; }

    [Inject]
    public Assets.Beldetra.IoC.Cinema.Common.UseCinemaCamera useCinemaCamera { get; set; }

    [Inject]
    public RockSignals RockSignals { get; set; }

    public override void OnRegister()
    {
        base.OnRegister();

        ThePlayerStateSignals.LandingZoneRock.OnEnter.AddListener(StartLandingZoneCam);
        ThePlayerStateSignals.LandingZoneRock.OnExit.AddListener(StopLandingZoneCam);

        RockSignals.InteractWithLandingZoneRock.AddListener(LookAtRock);
    }

    public override void OnRemove()
    {
        base.OnRemove();

        ThePlayerStateSignals.LandingZoneRock.OnEnter.RemoveListener(StartLandingZoneCam);
        ThePlayerStateSignals.LandingZoneRock.OnExit.RemoveListener(StopLandingZoneCam);

        RockSignals.InteractWithLandingZoneRock.RemoveListener(LookAtRock);
    }

    /// <summary>
    /// Enables this view's camera only when it matches the target camera by hash code, and disables
    /// it for any other target.
    /// </summary>
    protected override void SetCameraTarget(Assets.Beldetra.IoC.Cinema.Common.CinemaTarget target)
    {
        var camera = view.GetComponent<Camera>();
        camera.enabled = camera.GetHashCode() == target.targetCamera.GetHashCode();
    }

    void LookAtRock(Transform rock)
    {
        view.MoveToPlayer(rock);
    }

    private void StartLandingZoneCam()
    {
        // Hands this view's Camera component to the cutscene-camera signal.
        useCameraSignal.Dispatch(view.GetComponent<Camera>());
    }

    private void StopLandingZoneCam()
    {
        useCinemaCamera.Dispatch();
    }
}
