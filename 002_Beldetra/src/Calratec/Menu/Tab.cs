/*
 * One page of a TabbedMenu, shown and hidden through the CanvasGroupFader it requires. Show turns
 * the page on, makes its title button non-interactable and asks for FirstSelected to be selected.
 * Hide makes the button interactable again and turns the page off.
 */
using Calratec.InputManager.GUI;
using UnityEngine;
using UnityEngine.EventSystems;
using strange.extensions.mediation.impl;

namespace Calratec.Menu
{
    [RequireComponent(typeof(CanvasGroupFader))]
    public class Tab : View
    {
        [Inject]
        public MenuSignals menuSignals { get; set; }

        public TabButton title;

        public GameObject FirstSelected;

        public bool Visible
        {
            get { return GetComponent<CanvasGroupFader>().Visible; }
            set { if (value) { GetComponent<CanvasGroupFader>().Visible = true; } else { GetComponent<CanvasGroupFader>().InstandOff(); } }


        }

        public virtual void Show()
        {
            Visible = true;

            title.interactable = false;

            menuSignals.SetSelectedGameObject.Dispatch(FirstSelected);

        }

        public virtual void Hide()
        {
            title.interactable = true;
            Visible = false;
        }

        
    }
}
