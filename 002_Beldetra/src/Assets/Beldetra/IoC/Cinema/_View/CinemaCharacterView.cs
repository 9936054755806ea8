/*
 * Turns Unity trigger callbacks on this object into EnterZone and ExitZone signals. It forwards
 * only colliders whose tag exactly matches the injected camera tag.
 */
using System;
using Assets.Beldetra.IoC.Cinema.Common;
using strange.extensions.signal.impl;
using UnityEngine;
using strange.extensions.mediation.impl;
using Beldetra.Assets.IoC.Cinema._View;

namespace Assets.Beldetra.IoC.Cinema._View
{
    public class CinemaCharacterView : View
    {
        internal Signal<Collider> EnterZone = new Signal<Collider>();
        internal Signal<Collider> ExitZone = new Signal<Collider>();

        [Inject(CinemaTypes.TagName)]
        public TagName _TagName { get; set; }

        public string cameraTag { get { return _TagName.Tag; } }

        void OnTriggerEnter(Collider collider)
        {
            OnTriggerEnterAction(collider);
        }

        /// <summary>
        /// Public so the enter check can be invoked directly as well as from OnTriggerEnter.
        /// </summary>
        public void OnTriggerEnterAction(Collider collider)
        {
            // string.Equals is an ordinal, case-sensitive comparison, so the tag must match
            // exactly.
            if (collider.tag.Equals(cameraTag))
            {
                EnterZone.Dispatch(collider);
            }
        }

        void OnTriggerExit(Collider collider)
        {
            if (collider.tag.Equals(cameraTag))
            {
                ExitZone.Dispatch(collider);
            }
        }
    }
}
