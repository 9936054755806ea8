/*
 * Same camera handover for MapLevelGCameraView. InteractMap dispatches UseCutsceneCamera with the
 * view's camera, and StopInteractMap dispatches UseCinemaCamera. Base registration runs first.
 */
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Common;
using strange.extensions.mediation.impl;
using UnityEngine;

public class MapLevelGCameraMediator : CameraMediator
{
    [Inject]
    public MapLevelGCameraView view { set; get; }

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

        // Enabled only for a target whose camera hash code matches this camera's; every other
        // target switches it off.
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
