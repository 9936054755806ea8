/*
 * Submenu window shown and hidden through a CanvasGroupFader. The static current field, shared by
 * all SubMenus, tracks the last one shown. OnBack switches to back only when this menu is current,
 * and hiding a menu with SaveOptionsOnExit set saves options and inputs.
 */
using Calratec.InputManager.GUI;
using Calratec.Scripts;
using Beldetra.Common;
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;
namespace Calratec.Menu
{
    public class SubMenu : EventDrivenMenuWindow
    {
        protected static SubMenu current;

        [Inject] public GameSessionController SessionController { get; set; }
        public CanvasGroupFader canvasGroup;
        public SubMenu back;
        public bool SaveOptionsOnExit;

        protected override void OnBack()
        {
            if (back != null && current == this)
            {
                Visible = false;
                back.Visible = true;
            }
        }

        public bool Visible
        {
            get { return canvasGroup.Visible; }
            
            set
            {
                canvasGroup.Visible = value;

                if (value)
                {
                    current = this;
                }
                else if (SaveOptionsOnExit)    //save only when hiding
                {
                    SessionController.SaveOptions();
                    SessionController.SaveInputs();
                }
            }

        }

        public override void OnResume()
        {
            base.OnResume();
            // This hides the fader directly instead of going through Visible, so current is not
            // changed and nothing is saved.
            canvasGroup.Visible = false;
        }
    }
}
