/*
 * EventDrivenMenuWindow is a menu window for controller input. Each frame it keeps a selection
 * alive, restoring the previously recorded object when nothing is selected and falling back to
 * FirstSelectable when the selection is inactive, then records the current selection. Selection
 * changes go out as MenuSignals.SetSelectedGameObject dispatches. While enabled and injected, it
 * listens to the GoBack signal with the OnBack hook.
 */
using System;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Calratec.Scripts;
using Calratec.InputManager.Model;
using Object = UnityEngine.Object;

namespace Calratec.Menu
{
    /// <summary>
    /// Only controller input changes selection here. SelectFirstObj and SelectLastObj do nothing
    /// under other input types.
    /// </summary>
    public class EventDrivenMenuWindow : PauseableView
    {

        [Inject]
        public MenuSignals menuSignals{ get; set; }

        [Inject]
        public IInputTypeModel InputTypeModel { get; set; }

        public GameObject FirstSelectable;

        /// <summary>
        /// Set at the end of every OnUpdate, so when SwitchToControllerInput runs it holds the
        /// object recorded on the previous frame.
        /// </summary>
        private GameObject lastSelectedGameObject;


        protected virtual void OnBack()
        {

        }

        /// <summary>
        /// Nothing selected restores the last recorded object. A selected object that is inactive
        /// in the hierarchy resets to the first one instead.
        /// </summary>
        private void SwitchToControllerInput()
        {
            if (EventSystem.current.currentSelectedGameObject == null)
            {
                this.SelectLastObj();
            }
            else if (!EventSystem.current.currentSelectedGameObject.activeInHierarchy)
            {
                this.SelectFirstObj();
            }
        }

        /// <summary>
        /// If FirstSelectable is not interactable, its downward neighbour is tried, then its upward
        /// one. When the component is a CalratecMenuItem, these calls run its overrides, which may
        /// call CycleMenu.
        /// </summary>
        protected virtual void SelectFirstObj()
        {
            if (InputTypeModel.InputType != InputType.Controller)
            {
                return;
            }
            if (FirstSelectable != null)
            {
                var selectable = FirstSelectable.GetComponent<Selectable>();
                if (selectable != null)
                {
                    if (selectable.interactable)
                    {
                        menuSignals.SetSelectedGameObject.Dispatch(FirstSelectable);
                    }
                    else
                    {
                        var next = selectable.FindSelectableOnDown();
                        if(next != null)
                            menuSignals.SetSelectedGameObject.Dispatch(next.gameObject);
                        else
                        {
                            next = selectable.FindSelectableOnUp();
                            if (next != null)
                                menuSignals.SetSelectedGameObject.Dispatch(next.gameObject);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With no recorded object, falls back to SelectFirstObj.
        /// </summary>
        protected void SelectLastObj()
        {
            if (InputTypeModel.InputType == InputType.Controller)
            {
                if (lastSelectedGameObject != null)
                {
                    menuSignals.SetSelectedGameObject.Dispatch(lastSelectedGameObject);
                }
                else
                {
                    SelectFirstObj();
                }
            }
        }

        /// <summary>
        /// OnEnable does nothing while menuSignals is null before injection. After injection, the
        /// OnDisable then OnEnable pair removes any existing GoBack listener before adding it, so
        /// active windows get exactly one.
        /// </summary>
        [PostConstruct]
        public void OnConstruct()
        {
            this.OnDisable();
            if (this.gameObject.activeInHierarchy)
                this.OnEnable();
        }

        void Update()
        {
            this.OnUpdate();
        }

        /// <summary>
        /// Subclasses that override this need to call the base version to keep selection recovery
        /// and recording.
        /// </summary>
        protected virtual void OnUpdate()
        {
            this.SwitchToControllerInput();
            this.lastSelectedGameObject = EventSystem.current.currentSelectedGameObject;
        }

        /// <summary>
        /// Subscribes OnBack to GoBack and, under controller input, selects the first object on
        /// each enable.
        /// </summary>
        protected virtual void OnEnable()
        {
            if(menuSignals != null)
            {
                if(InputTypeModel.InputType == InputType.Controller )
                    this.SelectFirstObj();
                menuSignals.GoBack.AddListener(this.OnBack);
            }
        }

        protected virtual void OnDisable()
        {
            if (menuSignals != null)
            {
                menuSignals.GoBack.RemoveListener(this.OnBack);
            }
        }
    }
}
