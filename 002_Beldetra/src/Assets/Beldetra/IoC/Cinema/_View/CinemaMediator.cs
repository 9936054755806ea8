/*
 * Connects the CinemaView to application signals. On every active-camera change, it moves the
 * audio listener onto the chosen camera. It forwards four volume adjustments and four snapshot
 * signals from CinemaAudioSignals to the view, and OnRemove unsubscribes each of them. Every frame
 * it also polls the U key to toggle UI visibility and broadcasts the new state through ShowUI.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using strange.extensions.mediation.impl;

namespace Assets.Beldetra.IoC.Cinema._View
{
    public class CinemaMediator : Mediator
    {
        [Inject]
        public CinemaView view { get; set; }

        [Inject]
        public CinemaAudioSignals CinemaAudioSignals { get; set; }
        [Inject]
        public SetActiveCamera setCameraSignal { get; set; }
        [Inject]
        public ShowUI ShowUISignal { get; set; }

        /// <summary>
        /// Starts true to match the default in CameraView, so the first press of U sends false and
        /// hides highlighting.
        /// </summary>
        private bool _showingUI = true;

        public override void OnRegister()
        {
            setCameraSignal.AddListener(OnCameraSet);
            CinemaAudioSignals.AjustMusicVolume.AddListener(AjustMusicVolume);
            CinemaAudioSignals.AjustDialogueVolume.AddListener(AjustDialogueVolume);
            CinemaAudioSignals.AjustSFXVolume.AddListener(AjustSFXVolume);
            CinemaAudioSignals.AjustMasterVolume.AddListener(AjustMasterVolume);
            CinemaAudioSignals.GoToNormal.AddListener(GoNormal);
            // GoToNormalOverTime carries a float, so the GoNormal(float) overload is chosen;
            // GoToNormal has no argument and binds to the parameterless one.
            CinemaAudioSignals.GoToNormalOverTime.AddListener(GoNormal);
            CinemaAudioSignals.GoOutside.AddListener(GoOutside);
            CinemaAudioSignals.GoToPowerOff.AddListener(PowerOff);
        }

        public override void OnRemove()
        {
            base.OnRemove();
            setCameraSignal.RemoveListener(OnCameraSet);
            CinemaAudioSignals.AjustMusicVolume.RemoveListener(AjustMusicVolume);
            CinemaAudioSignals.AjustDialogueVolume.RemoveListener(AjustDialogueVolume);
            CinemaAudioSignals.AjustSFXVolume.RemoveListener(AjustSFXVolume);
            CinemaAudioSignals.AjustMasterVolume.RemoveListener(AjustMasterVolume);
            CinemaAudioSignals.GoToNormal.RemoveListener(GoNormal);
            CinemaAudioSignals.GoToNormalOverTime.RemoveListener(GoNormal);
            CinemaAudioSignals.GoOutside.RemoveListener(GoOutside);
            CinemaAudioSignals.GoToPowerOff.RemoveListener(PowerOff);
        }

        private void Update()
        {
            if(UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.U))
            {
                _showingUI = !_showingUI;
                // Every ShowUI listener receives the new state, including each CameraView, which
                // refreshes its highlighting.
                ShowUISignal.Dispatch(_showingUI);
            }
        }

        public void OnCameraSet(CinemaTarget target)
        {
            // Each camera switch moves the listener, so sound is heard from whichever camera is
            // rendering.
            view.AttachAudioListenerToCamera(target.targetCamera);
        }


        public void AjustMusicVolume(float value)
        {
            view.AjustMusicVolume(value);
        }

        public void AjustDialogueVolume(float value)
        {
            view.AjustDialogueVolume(value);
        }

        public void AjustSFXVolume(float value)
        {
            view.AjustSFXVolume(value);
        }

        public void AjustMasterVolume(float value)
        {
            view.AjustMasterVolume(value);
        }

        /// <summary>
        /// Uses the view's default transition time of 0.3 s.
        /// </summary>
        public void GoNormal()
        {
            view.GoToNormal();
        }

        /// <summary>
        /// Passes the caller's duration through as the snapshot transition time.
        /// </summary>
        public void GoNormal(float time)
        {
            view.GoToNormal(time);
        }

        public void GoOutside()
        {
            view.GoOutside();
        }

        public void PowerOff()
        {
            view.PowerOff();
        }
    }
}
