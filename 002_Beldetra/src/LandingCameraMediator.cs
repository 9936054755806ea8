/*
 * Mediates the landing camera. When StartOutsideImperialiseFirstTime fires, it requests a cutscene
 * that uses its own Camera. Each camera-target change enables that Camera only if it is the
 * target. Its subscriptions live in one SignalHandler, created on register and cleared on remove.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.Cinema._View;
using UnityEngine;

public class LandingCameraMediator : CameraMediator 
{
    private Camera _theCamera;
    /// <summary>
    /// Fetched from the view on first use and cached; it is fetched again only while the cached
    /// value compares equal to null.
    /// </summary>
    private Camera theCamera
    {
        get
        {
            if (_theCamera == null)
            {
                _theCamera = view.GetComponent<Camera>();
            }
        
            return _theCamera;
        }
    }

    [Inject]
    public new LandingCamera view { get; set; }

    [Inject]
    public UseCutsceneCamera useCameraSignal { get; set; }

    [Inject]
    public UseCinemaCamera useCinemaCamera { get; set; }

    [Inject]
    public ImperialiseOutsideItemSignals OutsideSignals { get; set; }

    private SignalHandler theSignalHandler;

    public override void OnRegister()
    {
        base.OnRegister();

        theSignalHandler = new SignalHandler ();
        theSignalHandler.AddActionToSignal (UseCam, OutsideSignals.StartOutsideImperialiseFirstTime);
    }

    public override void OnRemove()
    {
        base.OnRemove();

        if (theSignalHandler != null)
        {
            theSignalHandler.RemoveAll ();
        }
    }

    /// <summary>
    /// Matches by the GetHashCode of the two cameras; a match enables this camera, and anything
    /// else disables it.
    /// </summary>
    protected override void SetCameraTarget (CinemaTarget target)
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

    void UseCam()
    {
        useCameraSignal.Dispatch (theCamera);
    }


}
