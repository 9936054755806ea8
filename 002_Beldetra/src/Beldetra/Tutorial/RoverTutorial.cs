/*
 * A three-step tutorial state (PreShow, Showing, PostShow) moved forward by dialogue node signals.
 * On each UpdateInputs tick it shows the rover tutorial text for the current input type while
 * Showing. On PostShow it hides the text and removes all of its signal handlers, including its own
 * Update. SetTutorialText must supply the texts before Showing is reached.
 */
using UnityEngine;
using System;
using Beldetra.Common;
using Beldetra.Tutorial;
using Calratec.Dialog;
using Calratec.InputManager.Model;
using Calratec.InputManager;

namespace Beldetra.Tutorial
{
	public class RoverTutorial : ITutorialModel
	{
		private AllTutorialTexts TutorialTexts;
		
		public enum RoverTutorialState
		{
			PreShow,
			Showing,
			PostShow,
		}
		
		private RoverTutorialState _state = RoverTutorialState.PreShow;
		/// <summary>
		/// Only the State setter raises this flag. OnGetControl and RoverMoved write _state
		/// directly and leave it alone.
		/// </summary>
		private bool _stateChanged = false;
		
		[Inject]
		public IInputTypeModel InputModel { get; set; }

		[Inject]
		public DialogSignals DialogueSignals { get; set; }

		[Inject]
		public UpdateInputs updateSignal { get; set; }

		[Inject]
		public Calratec.CleanupSignal Cleanup { get; set; }

		[Inject]
		public RoverMinigameSignals RoverSignals { get; set; }

		private SignalHandler theSignalHandler;

		[Inject]
		public Calratec.DialogueTrees.DialogueSignalNodeSignals DialogueNodeSignals { get; set; }
		
		private bool _messageShowing = false;
		
		public void SetTutorialText(AllTutorialTexts texts)
		{
			TutorialTexts = texts;
		}
		
		public RoverTutorialState State
		{
			get
			{
				return _state;
			}
			set
			{
				if (_state != value)
				{
					_stateChanged = true;
					_state = value;
				}
			}
		}
		
		[PostConstruct]
		public void OnConstruct()
		{
			theSignalHandler = new SignalHandler();
			// Both dialogue signals carry a callback that this class receives and ignores.
			theSignalHandler.AddActionToSignal<Action>(OnGetControl, DialogueNodeSignals.GiveRoverControl);
			theSignalHandler.AddActionToSignal<Action>(RoverMoved, DialogueNodeSignals.EndRoverCutscene);
			theSignalHandler.AddActionToSignal(Update, updateSignal);
			theSignalHandler.AddActionToSignal(OnDestroy, Cleanup);
		}
		
		public void OnDestroy()
		{
			if (theSignalHandler != null)
			{
				theSignalHandler.RemoveAll();
			}
		}
		
		void OnGetControl(Action callback)
		{
			_state = RoverTutorialState.Showing;
		}
		
		void RoverMoved(Action callback)
		{
			_state = RoverTutorialState.PostShow;
		}
		
		void Update()
		{
			if (_state == RoverTutorialState.Showing)
			{
				// The text is rebuilt every tick, but ShowMessage only dispatches the first time
				// or after a State change, so an input-type switch while showing does not
				// redisplay it.
				ShowMessage(TutorialTexts.RoverTutorial.GetText(InputModel.InputType));
			}
			else if (_state == RoverTutorialState.PostShow)
			{
				HideMessage();
				// Removing the handlers also unhooks Update, so this branch runs once.
				OnDestroy();
			}
		}
		
		private void ShowMessage(DialogDisplay text)
		{
			// Dispatches once per showing, then stays quiet until the message is hidden or State
			// is set to a new value.
			if (_stateChanged || !_messageShowing)
			{
				DialogueSignals.DisplayTutorial.Dispatch(text);
				_messageShowing = true;
				_stateChanged = false;
			}
		}
		
		private void HideMessage()
		{
			DialogueSignals.HideTutorial.Dispatch();
			_messageShowing = false;
		}
	}
}
