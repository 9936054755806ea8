/*
 * Base view for objects that react to cockpit interactions. It gives subclasses helpers that
 * dispatch threat changes, camera shakes and a delayed MumbleNo signal through injected signals.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Beldetra.IoC.CockpitSim;
using Assets.Beldetra.IoC.Cinema.Common;
using UnityEngine;
using Assets.Beldetra.IoC.CockpitSim.Common;
using Calratec.Scripts;

namespace Assets.Beldetra.IoC.CockpitSim.Common
{
    public class ReactionObj : BGView
    {
        [Inject]
        public InteractionSignals TheInteractionSignals { get; set; }

        [Inject]
        public ChangeThreat changeThreat { get; set; }

        [Inject]
        public MumbleNo mumbleSignal { get; set; }

        [Inject]
        public AddCameraShake addCameraShakeSignal { get; set; }

        private float mumbleTimer;
        private float mumbleMaxTime;

        /// <summary>
        /// Counts mumbleTimer up by frame deltas until it reaches time, then dispatches MumbleNo
        /// once. The timer is a field kept across calls, so calling with 2 and later with 3 waits
        /// only about one more second the second time.
        /// </summary>
        protected IEnumerator PlayMumbleNo(float time)
        {
            mumbleMaxTime = time;
            while (mumbleTimer < mumbleMaxTime)
            {
                mumbleTimer += Time.deltaTime;
                yield return new WaitForEndOfFrame();
            }
            mumbleSignal.Dispatch();
        }

        protected void AddCameraShake(float strength)
        {
            addCameraShakeSignal.Dispatch(new CameraShakeValue(strength));
        }
        protected void AddCameraShake(float strength, float time)
        {
            addCameraShakeSignal.Dispatch(new CameraShakeValue(strength, time));
        }

        protected void IncreaseThreat(float amount)
        {
            changeThreat.Dispatch(amount);
        }

        protected void ReduceThreat(float amount)
        {
            // Negates the amount so callers pass a positive value; ReduceThreat(5) dispatches -5.
            changeThreat.Dispatch(-amount);
        }
    }
}
