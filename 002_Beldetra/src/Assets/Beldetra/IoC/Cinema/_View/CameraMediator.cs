/*
 * Base mediator for camera views. It subscribes to SetActiveCamera on register and unsubscribes on
 * removal, routing each CinemaTarget to SetCameraTarget, which subclasses override.
 */
using Assets.Beldetra.IoC.Cinema.Common;
using strange.extensions.mediation.impl;

namespace Assets.Beldetra.IoC.Cinema._View
{
    public class CameraMediator : Mediator
    {

        [Inject]
        public SetActiveCamera setCameraSignal { get; set; }
        [Inject]
        public Model.ICinemaModel CinemaModel { get; set; }

        public override void OnRegister()
        {
            // Logs the GameObject's name when the signal was not injected.
            if(setCameraSignal == null){UnityEngine.Debug.Log(name);}
            setCameraSignal.AddListener(SetCameraTarget);
        }

        public override void OnRemove()
        {
            base.OnRemove();
            // The removal is guarded so teardown still succeeds when the signal was never
            // injected.
            if (setCameraSignal != null)
            {
                setCameraSignal.RemoveListener(SetCameraTarget);
            }
        }

        protected virtual void SetCameraTarget(CinemaTarget target)
        {
        }
    }
}
