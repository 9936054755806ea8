using Beldetra.Common;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Calratec.Menu
{
    public class TabButton : CalratecMenuItem
    {
        public TabbedMenu tabbedMenu;
        public Tab tab;

        [Inject]
        public Beldetra.Options.OptionsSaveFile OptionsSaveFile { get; set; }
        
        public override void Submit()
        {

            //check to see if we have had any graphicChanges, if so, display the warning
            if (OptionsSaveFile.HasGFXSettingsChanged)
            {

                // SelectTab becomes the warning's exit action instead of running here.
                DisplayWarning(SelectTab);

            }
            else
            {
                //if not go back as normal.
                //call go back in the menu model
                SelectTab();
            }
        }

        private void SelectTab()
        {
            tabbedMenu.SelectTab(tab);
        }

        private void DisplayWarning(System.Action onExit)
        {
           
            // Inactive children are searched too, and only the first warning is used. If none is
            // found, the tab is never selected.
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
