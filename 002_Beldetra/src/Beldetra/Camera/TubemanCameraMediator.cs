/*
 * Hands the cutscene camera over to this view's Camera while the player is in the TubemanCam
 * state, and hands it back to the cinema camera when the player leaves that state. OnRegister
 * subscribes StartUseTubeman and StopUseTubeman to that state's enter and exit signals through a
 * SignalHandler. OnRemove unsubscribes them all. SetCameraTarget turns the view's Camera on or off
 * to match the target camera.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.Cinema._View;
using Beldetra.Refactored;
using UnityEngine;

namespace Beldetra.Camera
{
    public class TubemanCameraMediator : CameraMediator
    {
        private UnityEngine.Camera _theCamera;

        [Inject]
        public TubemanCameraView view { get; set; }

        [Inject]
        public UseCutsceneCamera useCameraSignal { get; set; }

        [Inject]
        public UseCinemaCamera useCinemaCamera { get; set; }

        [Inject]
        public PlayerStateSignals ThePlayerStateSignals { get; set; }

        /// <summary>
        /// Looks up the Camera on the view the first time it is read and caches it for later reads.
        /// </summary>
        private UnityEngine.Camera theCamera
        {
            get
            {
                if (_theCamera == null)
                {
                    _theCamera = view.GetComponent<UnityEngine.Camera>();
                }

                return _theCamera;
            }
        }

        private SignalHandler theSignalHandler;

        public override void OnRegister()
        {
            base.OnRegister();

            theSignalHandler = new SignalHandler();
            theSignalHandler.AddActionToSignal(StartUseTubeman, ThePlayerStateSignals.TubemanCam.OnEnter);
            theSignalHandler.AddActionToSignal(StopUseTubeman, ThePlayerStateSignals.TubemanCam.OnExit);
        }

        public override void OnRemove()
        {
            base.OnRemove();

            // The handler is null if OnRegister never ran, so this check keeps OnRemove from
            // throwing.
            if (theSignalHandler != null)
            {
                theSignalHandler.RemoveAll();
            }
        }

        protected override void SetCameraTarget(CinemaTarget target)
        {
            UnityEngine.Camera camera = view.GetComponent<UnityEngine.Camera>();

            // The camera is enabled only when its hash code equals the target camera's hash code.
            // Any other target disables it.
            camera.enabled = camera.GetHashCode() == target.targetCamera.GetHashCode();
        }

        private void StartUseTubeman()
        {
            useCameraSignal.Dispatch(theCamera);
        }

        private void StopUseTubeman()
        {
            useCinemaCamera.Dispatch();
        }
    }
}
