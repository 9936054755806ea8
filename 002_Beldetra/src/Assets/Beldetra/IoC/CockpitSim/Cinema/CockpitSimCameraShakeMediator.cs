/*
 * Copies the model's Threat into the camera shake's Panic every frame, so shake strength follows
 * the threat level.
 */
using Assets.Beldetra.IoC.CockpitSim.Model;
using strange.extensions.mediation.impl;

namespace Assets.Beldetra.IoC.CockpitSim.Cinema
{
    public class CockpitSimCameraShakeMediator : Mediator
    {
        [Inject]
        public CockpitSimCameraShake view { get; set; }
        [Inject]
        public ICockpitSimModel model { get; set; }

        void Update()
        {
            view.Panic = model.Threat;
        }
    }
}
