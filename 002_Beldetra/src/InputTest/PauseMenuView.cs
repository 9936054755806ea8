/*
 * Pause menu mediator and view. A Pause signal reaches the view, which toggles its paused flag,
 * shows or hides the menu image and raises PauseGame or UnpauseGame. The mediator relays those as
 * GameSignals, which the pause input map uses to switch its state. Move input shifts a highlighted
 * entry through the text list.
 */
using System;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using Calratec;
using Calratec.InputManager;
using UnityEngine;
using UnityEngine.UI;

namespace InputTest
{
	public class PauseMenuMediator : Mediator {
		public PauseMenuMediator () {}

		[Inject] public PauseMenuView view { get; set; }
		[Inject] public PauseSignals pauseSignals { get; set; }
		[Inject] public GameSignals gameSignals { get; set; }

		public override void OnRegister() {
			pauseSignals.Pause.AddListener(OnMenuInput);
			pauseSignals.Move.AddListener(Move);

			view.PauseGame.AddListener(OnPaused);
			view.UnpauseGame.AddListener(OnUnpaused);
		}

		void OnMenuInput () {
			view.OnMenuPressed();
		}
		
		void Move (Calratec.InputManager.ITwoAxisControl control) {
			view.OnMove(control);
		}

		void OnPaused () {
			gameSignals.PauseGame.Dispatch();
		}

		void OnUnpaused () {
			gameSignals.UnpauseGame.Dispatch();
		}
	}

	public class PauseMenuView : View {
		public GameObject image;
		public List<Text> textElements;
		int selection;
		bool paused = false;

		internal Signal PauseGame = new Signal();
		internal Signal UnpauseGame = new Signal();

		protected override void OnStart() {
			image.SetActive(false);
		}

		/// <summary>
		/// Selection wraps: with three entries, Up from 0 gives 2 and Down from 2 gives 0. Input
		/// that is neither Up nor Down still repaints.
		/// </summary>
		public void OnMove(ITwoAxisControl control) {
			if(control.Up) {
				selection--;
				if(selection < 0) {
					selection = textElements.Count - 1;
				}
			}
			else if(control.Down) {
				selection++;
				if(selection >= textElements.Count) {
					selection = 0;
				}
			}
			RefreshColours();
		}

		void RefreshColours () {
			// Yellow marks the selected entry and every other entry is white.
			for(var i = 0; i < textElements.Count; i++) {
				if(i == selection) {
					textElements[i].color = Color.yellow;
				}
				else {
					textElements[i].color = Color.white;
				}
			}
		}

		public void OnMenuPressed () {
			if(paused) {
				UnPause();
			}
			else {
				Pause();
			}
		}

		/// <summary>
		/// Selection resets to the first entry on each pause and unpause.
		/// </summary>
		void Pause () {
			paused = true;
			image.SetActive(true);
			PauseGame.Dispatch();
			selection = 0;
			RefreshColours();
		}

		void UnPause () { 
			paused = false;
			image.SetActive(false);
			UnpauseGame.Dispatch();
			selection = 0;
			RefreshColours();
		}
	}
}
