/*
 * Mediator for InteractMapView. When the view raises InteractMap, it dispatches UseCutsceneCamera
 * with the view's camera. When the view raises StopInteractMap, it hands control back through
 * UseCinemaCamera.
 */
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Common;
using strange.extensions.mediation.impl;
using UnityEngine;

public class InteractMapMediator : CameraMediator
{
    [Inject]
    public InteractMapView view { set; get; }

    [Inject]
    public UseCutsceneCamera useCameraSignal { set; get; }

    [Inject]
    public UseCinemaCamera useCinemaCamera { set; get; }


    public override void OnRegister()
    {
        base.OnRegister();
        view.InteractMap.AddListener(StartUseMap);
        view.StopInteractMap.AddListener(StopUseMap);
    }

    protected override void SetCameraTarget(CinemaTarget target)
    {
        Camera cam = view.GetComponent<Camera>();

        // Enables the camera only when the target's camera has the same hash code as this one; any
        // other target disables it.
        cam.enabled = cam.GetHashCode() == target.targetCamera.GetHashCode();
    }
    
    void StartUseMap()
    {
        useCameraSignal.Dispatch(view.GetComponent<Camera>());
    }

    void StopUseMap()
    {
        useCinemaCamera.Dispatch(); 
    }
    
}
