/*
 * Forwards each SetCameraTarget signal to the injected CameraTarget view, so other code can
 * redirect the camera without a reference to it.
 */
using Assets.Beldetra.IoC.CockpitSim;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim.Cinema
{
    public class CameraTargetMediator : Mediator
    {
        [Inject]
        public CameraTarget view { get; set; }
        [Inject]
        public SetCameraTarget setTarget { get; set; }

        public override void OnRegister()
        {
            // Registered once on OnRegister. Every later dispatch of the signal replaces the
            // view's target.
            setTarget.AddListener(SetTarget);
        }

        private void SetTarget(Transform newTarget)
        {
            view.SetTarget(newTarget);
        }
    }
}
