using Calratec.Data;
using Beldetra.Common;
using UnityEngine;

namespace Calratec.Menu
{
    public class GoBackButton : CalratecMenuItem
    {
        [Inject] public Beldetra.Options.OptionsSaveFile optionsSaveFile { get; set; }

        private Beldetra.Options.ApplyChangesWarning _applyChanges;

        /// <summary>
        /// Looked up on first access and cached. If no warning is found, the search runs again on
        /// the next access.
        /// </summary>
        private Beldetra.Options.ApplyChangesWarning showWarning
        {
            get
            {
                if (_applyChanges == null)
                {
                    _applyChanges = this.transform.parent.FindMe<Beldetra.Options.ApplyChangesWarning>();

                }

                return _applyChanges;
            }
        }

        public override void Submit()
        {

            //check to see if we have had any graphicChanges, if so, display the warning
            if (optionsSaveFile.HasGFXSettingsChanged)
            {

                // GoBack.Dispatch becomes the warning's exit action instead of running here, so
                // leaving waits on the warning.
                DisplayWarning(menuSignals.GoBack.Dispatch);

            }
            else
            {
                //if not go back as normal.
                //call go back in the menu model
                menuSignals.GoBack.Dispatch();
            }

            
        }

        private void DisplayWarning(System.Action onExit)
        {

            // The exit action is set before the warning is made visible.
            showWarning.ActionOnExit = onExit;
            showWarning.Visible = true;


        }
    }
}
