/*
 * ApplyChanges is a menu button that commits every CalratecMenuItem found under the ApplyTo object
 * and then runs its own ActionOnSubmit. Its empty tab handlers stop the base class from sending
 * the TabLeft and TabRight signals while it is selected.
 */
using System;
using UnityEngine;

namespace Calratec.Menu
{
    [Serializable]
    public class ApplyChanges: CalratecMenuItem
    {
        public GameObject ApplyTo;

        /// <summary>
        /// Applies every CalratecMenuItem under ApplyTo, including entries that defer changes, then
        /// runs ActionOnSubmit.
        /// </summary>
        public override void Submit()
        {
            if (ApplyTo != null)
            {
                // GetComponentsInChildren also checks ApplyTo itself and, without the
                // includeInactive argument, skips inactive objects.
                var items = ApplyTo.GetComponentsInChildren<CalratecMenuItem>();
                foreach (var item in items)
                {
                    item.ApplyChanges();
                }
            }

            base.Submit();
        }

        /// <summary>
        /// These empty overrides replace the base handlers, so tabbing here sends no menu signal.
        /// </summary>
        public override void OnTabLeft (UnityEngine.EventSystems.BaseEventData eventData)
        {
        }

        public override void OnTabRight (UnityEngine.EventSystems.BaseEventData eventData)
        {
        }
    }
}
