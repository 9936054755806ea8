/*
 * Hands the cutscene camera to the fridge view's camera when the view dispatches InteractFridge,
 * as FridgeItem does on use. It returns to the cinema camera on StopInteractFridge.
 */
using Assets.Beldetra.IoC.Cinema;
using Beldetra.Common;
using UnityEngine;

public class FridgeCameraMediator : Assets.Beldetra.IoC.Cinema._View.CameraMediator {

    [Inject]
    public FridgeCameraView view { get; set; }

    [Inject]
    public Assets.Beldetra.IoC.Cinema.Common.UseCutsceneCamera useCameraSignal { get; set; }

    [Inject]
    public Assets.Beldetra.IoC.Cinema.Common.UseCinemaCamera useCinemaCamera { get; set; }

    public override void OnRegister() {
        base.OnRegister();
        view.InteractFridge.AddListener(StartUseFridge);
        view.StopInteractFridge.AddListener(StopUseFridge);
    }

    public override void OnRemove() {
        base.OnRemove();
        // Method-group delegates compare equal to those added in OnRegister, so these calls detach
        // the same listeners.
        view.InteractFridge.RemoveListener(StartUseFridge);
        view.StopInteractFridge.RemoveListener(StopUseFridge);
    }
    protected override void SetCameraTarget(Assets.Beldetra.IoC.Cinema.Common.CinemaTarget target) {
        Camera theCam = view.GetComponent<Camera>();
        // Enables the view's camera only when it is the target, matching by hash code.
        if(theCam.GetHashCode() == target.targetCamera.GetHashCode()) {
            theCam.enabled = true;
        } else {
            theCam.enabled = false;
        }
    }
    void StartUseFridge() {
        useCameraSignal.Dispatch(view.GetComponent<Camera>());
    }
    void StopUseFridge() {
        useCinemaCamera.Dispatch();
    }
}
