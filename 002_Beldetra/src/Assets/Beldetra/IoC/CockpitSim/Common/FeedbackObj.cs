/*
 * Base view for cockpit feedback objects. It calls Activate once, on the first frame the model's
 * Status reaches activeThreshold, and calls OnUpdate every frame for subclasses.
 */
using Assets.Beldetra.IoC.CockpitSim.Model;
using Calratec.Extensions;
using Calratec.Scripts;
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim.Common
{
    public class FeedbackObj : BGView
    {
        protected bool active = false;

        [Inject]
        public ICockpitSimModel model { get; set; }


        public SystemStatus activeThreshold;

        public virtual bool isOverThreshold => model.Status >= activeThreshold;
        void Update()
        {
            // The active flag latches, so Activate runs only once even if the status later drops
            // and rises again.
            if (isOverThreshold && active == false)
            {
                active = true;
                Activate();
            }
            OnUpdate();
        }

        protected virtual void OnUpdate() { }

        public virtual void Activate() { }
    }
}
