/*
 * A shared base for inventory menu buttons that keeps their interactable flag in step with the
 * pause, combine and inspect signals. AddPauseListeners runs after injection and subscribes every
 * handler through one SignalHandler, which OnDestroy clears. SetInteractable reads three flags.
 * Paused always wins and disables the button. Otherwise the button re-enables only when neither
 * combine nor inspect is active. A button that held focus when the pause came takes it back on
 * resume. Pointer events reach the base class only for non-mouse input, and there a right click
 * acts as cancel.
 */
using System.Collections;
using Calratec.InputManager.Model;
using Calratec.InputTest;
using Calratec.Menu;
using Calratec.Scripts;
using strange.extensions.signal.impl;
using UnityEngine.EventSystems;

namespace Beldetra.Inventory
{
	public class InventoryExamineMenuItem : CalratecMenuItem
	{
		[Inject]
		public InventorySignals inventorySignals { get; set; }

		[Inject]
		public PauseGame pauseSignal { get; set; }

		[Inject]
		public UnpauseGame unpauseSignal { get; set; }
		[Inject]
		public IInputTypeModel InputModel { get; set; }

		protected bool paused;
		/// <summary>
		/// Set by OnPause when this button held the EventSystem selection. SetInteractable clears
		/// it when it reselects, so the reselection happens once per pause.
		/// </summary>
		protected bool reselectOnresume;
		protected bool combine;
		/// <summary>
		/// Holds every subscription made in AddPauseListeners, so OnDestroy can remove them all in
		/// one call.
		/// </summary>
		private SignalHandler _signalHandler;
		/// <summary>
		/// Runs after injection, so the signals are set when it subscribes. The StartCombine that
		/// CombineMenuItem dispatches comes back here as OnCombine on every item.
		/// </summary>
		[PostConstruct]
		public void AddPauseListeners()
        {
            _signalHandler = new SignalHandler();
            _signalHandler.AddActionToSignal(OnPause, pauseSignal);
			_signalHandler.AddActionToSignal(OnResume, unpauseSignal);
            _signalHandler.AddActionToSignal(OnCombine, inventorySignals.StartCombine);
            _signalHandler.AddActionToSignal(StopCombine, inventorySignals.EndCombine);
            _signalHandler.AddActionToSignal(OnInspect, inventorySignals.OpenExamineMenu);
            _signalHandler.AddActionToSignal(OnStopInspect, inventorySignals.CloseExamineMenu);
        }


		protected override void OnDestroy()
        {
            // Stays null if the object is destroyed before injection ran AddPauseListeners.
            if (_signalHandler != null)
            {
                _signalHandler.RemoveAll();
            }
            base.OnDestroy();
		}

		protected override void OnDisable()
		{
			base.OnDisable();
			// StopCombine is virtual, so the subclass version also runs here, and a button
			// disabled mid-combine comes back with combine cleared and interactable true.
			StopCombine();
		}

		private void OnPause()
        {
            paused = true;
            interactable = false;
            // Only the button that currently has focus marks itself for reselection.
            if (EventSystem.current.currentSelectedGameObject == gameObject)
            {
                reselectOnresume = true;
            }
        }

		protected virtual void OnResume()
		{
            paused = false;
			SetInteractable();
		}

		/// <summary>
		/// Outside pause this only ever sets interactable to true. While combine or inspect is
		/// active it leaves the value that OnCombine or OnInspect set. The reselect step runs even
		/// when the button stays disabled.
		/// </summary>
		protected virtual void SetInteractable()
		{
            if (paused)
            {
                interactable = false;
                return;
            }
            if (!combine && !inspectMenuOpen)
			{
				interactable = true;
			}

			if (reselectOnresume)
			{
				reselectOnresume = false;
				menuSignals.SetSelectedGameObject.Dispatch( gameObject );
			}
		}

		protected virtual void OnCombine()
		{
			combine = true;
		    interactable = false;
        }

		protected virtual void StopCombine()
		{
			combine = false;
            interactable = true;
        }

        bool inspectMenuOpen = false;

		/// <summary>
		/// Not virtual. Inspect always disables the button until the delayed re-enable in
		/// OnStopInspect.
		/// </summary>
		protected void OnInspect()
		{
            inspectMenuOpen = true;
            interactable = false;
        }

		protected virtual void OnStopInspect()
		{
            //this is a bit hacky to fix double call of selection functions on press buttons
            StartCoroutine( RenableAfterShortTime() );
        }


        /// <summary>
        /// Waits about 0.1 seconds of frame time before it clears the inspect flag. At 60 fps
        /// (deltaTime ≈ 0.0167) the loop yields about six frames.
        /// </summary>
        IEnumerator RenableAfterShortTime()
        {
            for (float t = 0; t < 0.1f; t += UnityEngine.Time.deltaTime) yield return null;
            inspectMenuOpen = false;
            SetInteractable();
        }


        /// <summary>
        /// Does not call the base OnCancel. While the examine menu is open, cancel is ignored.
        /// Otherwise it closes the combine menu and puts focus back on the current inventory item.
        /// </summary>
        public override void OnCancel(BaseEventData eventData)
		{
		    if (!inspectMenuOpen)
		    {
                inventorySignals.CloseCombineMenu.Dispatch();
                inventorySignals.FocusCurrentItem.Dispatch();
            }
		}

        /// <summary>
        /// With mouse input, pointer down and pointer up are dropped, so the base press handling
        /// sees only non-mouse pointers.
        /// </summary>
        public override void OnPointerDown(PointerEventData eventData)
        {
            if (InputModel.InputType != InputType.Mouse)
            {
                base.OnPointerDown(eventData);
            }
        }

		public override void OnPointerUp(PointerEventData eventData)
        {
            if (InputModel.InputType != InputType.Mouse)
            {
                base.OnPointerUp(eventData);
            }
		}

		public override void OnPointerClick(PointerEventData eventData)
        {
            //REMOVING THIS FROM MOUSE INPUT FIXES ISSUE WITH RIGHT CLICK CANCELLING 
            if (InputModel.InputType != InputType.Mouse)
            {
                // A left click submits through the base, a right click is sent to OnCancel, and
                // other buttons do nothing.
                if (eventData.button == PointerEventData.InputButton.Left)
                {
                    base.OnPointerClick(eventData);
                }
                else if (eventData.button == PointerEventData.InputButton.Right)
                {
                    OnCancel(eventData);
                }
            } 
        }
	}
}
