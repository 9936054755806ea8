/*
 * Menu item that resumes the game by dispatching the injected UnpauseGame signal on Submit.
 */
using Calratec.Scripts;
using UnityEngine;
using strange.extensions.mediation.impl;
namespace Calratec.Menu
{
    public class Resume : CalratecMenuItem
    {
        [Inject]
        public UnpauseGame unpauseSignal { get; set; }

        public override void Submit()
        {
            unpauseSignal.Dispatch();
        }

        /// <summary>
        /// Searches the parent's children, inactive ones included, and uses only the first
        /// ApplyChangesWarning found. If none is found it does nothing.
        /// </summary>
        private void DisplayWarning(System.Action onExit)
        {
            var showWarnings = this.transform.parent
                .GetComponentsInChildren<Beldetra.Options.ApplyChangesWarning>(true);

            if (showWarnings.Length > 0)
            {
                showWarnings[0].ActionOnExit = onExit;
                showWarnings[0].Visible = true;
            }
        }  

    }
}
