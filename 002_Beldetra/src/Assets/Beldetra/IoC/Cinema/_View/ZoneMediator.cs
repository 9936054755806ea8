/*
 * Connects a ZoneView to cinema signals. The zone's registration is forwarded as RegisterCinema.
 * On each SetActiveCamera, the view enters when it owns the target camera and exits otherwise,
 * receiving the model's active audio zone so that a shared zone keeps playing.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Assets.Beldetra.IoC.Cinema._View {
    public class ZoneMediator : Mediator {
        [Inject]
        public ZoneView view { get; set; }

        [Inject]
        public Common.RegisterCinema register { get; set; }

        [Inject]
        public Common.SetActiveCamera setCameraSignal { get; set; }

        [Inject]
        public Model.ICinemaModel cinemaModel { get; set; }

        public override void OnRegister() {
            view.registerZone.AddListener(registerZone);
            setCameraSignal.AddListener(OnCameraSet);
        }

        void registerZone(Common.CinemaZone zone) {
            register.Dispatch(zone);
        }

        void OnCameraSet(Common.CinemaTarget target) {
            if (view.HasCamera(target.targetCamera))
                view.OnEnter();
            else
                view.OnExit(cinemaModel.ActiveAudioZone);
        }
    }
}
