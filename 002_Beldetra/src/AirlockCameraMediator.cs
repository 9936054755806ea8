/*
 * Switches the airlock camera on and off in response to signals. On register it initialises the
 * ship-exit animation event handler. It then subscribes UseCam to three signals: the
 * outside-imperialise start, the player's Outside_ShipEnter state entry and the ship item's
 * BaseLayer_Open state entry. StopUsecam is subscribed to the exit handler's SwitchCamera signal.
 * UseCam offers this camera as the cutscene camera. StopUsecam lerps away from it and then hands
 * control back to the cinema camera.
 */
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Common;
using Beldetra.Common;
using Beldetra.Player.Move;
using strange.extensions.injector.api;
using UnityEngine;

public class AirlockCameraMediator : CameraMediator
{
    [Inject]
    public AirlockCamera view { get; set; }

    [Inject]
    public UseCutsceneCamera useCameraSignal { get; set; }

    [Inject]
    public UseCinemaCamera useCinemaCamera { get; set; }

    [Inject]
    public ImperialiseOutsideItemSignals OutsideSignals { get; set; }

    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    [Inject]
    public LerpCurrentCamera LerpCurrentCameraSignal { get; set; }

    [Inject]
    public ExitShipToOutsideAE ExitShipAE { get; set; }

    private Camera _theCamera;
    /// <summary>
    /// Fetches the Camera on the view on first use and caches it for later calls.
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

    private SignalHandler theSignalHandler;
    public override void OnRegister()
    {
        base.OnRegister();

        // Init wires the player's Outside_ShipExit animation event that dispatches SwitchCamera,
        // which StopUsecam listens to below.
        ExitShipAE.Init();

        theSignalHandler = new SignalHandler();
        theSignalHandler.AddActionToSignal(UseCam, OutsideSignals.StartOutsideImperialise);
        theSignalHandler.AddActionToSignal(UseCam, thePlayer.theTestPlayer.TheAnimatorSignals.Outside_ShipEnter.OnEnter);
        theSignalHandler.AddActionToSignal(UseCam, OutsideSignals.GetItem().TheAnimatorSignals.BaseLayer_Open.OnEnter);

        theSignalHandler.AddActionToSignal(StopUsecam, ExitShipAE.SwitchCamera);
    }

    public override void OnRemove()
    {
        base.OnRemove();

        // The handler is only created in OnRegister, so removal without a prior registration skips
        // the cleanup.
        if (theSignalHandler != null)
        {
            theSignalHandler.RemoveAll();
        }
    }

    protected override void SetCameraTarget(CinemaTarget target)
    {
        // Enables this Unity Camera only when the cinema target names it by hash code; any other
        // target disables it.
        if (theCamera.GetHashCode() == target.targetCamera.GetHashCode())
        {
            theCamera.enabled = true;
        }
        else
        {
            theCamera.enabled = false;
        }
    }

    private void UseCam()
    {
        useCameraSignal.Dispatch(theCamera);
    }

    private void StopUsecam()
    {
        // Lerping from this camera is requested before the cinema camera signal is dispatched.
        LerpCurrentCameraSignal.Dispatch(theCamera);
        useCinemaCamera.Dispatch();
    }
}
