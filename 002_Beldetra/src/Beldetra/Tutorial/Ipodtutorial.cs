/*
 * Shows the iPod tutorial message from the moment the ending-scene signals report the iPod taken
 * out until a new track is signaled. OnConstruct subscribes one SignalHandler to TakeOutIpod,
 * NewTrack, the per-frame update and cleanup. The first two only set _state, and Update turns that
 * state into show and hide dispatches. Reaching PostShow hides the message and removes every
 * subscription, so each instance acts once. A NewTrack that arrives before TakeOutIpod also ends
 * it without the message ever showing.
 */
using UnityEngine;
using Calratec;
using Calratec.InputManager;
using Calratec.InputManager.Model;
using Beldetra.Story;
using Beldetra.Story.Model;
using Calratec.Dialog;
using Calratec.InputTest;
using Beldetra.InteractionWheel;
using Beldetra.Player.Move;
using Beldetra.Refactored;
using strange.extensions.signal.impl;
using Calratec.Menu;
using Calratec.DialogueTrees;

namespace Beldetra.Tutorial
{
    public class IpodTutorial : ITutorialModel
    {

        /// <summary>
        /// Update reads IPodTutorial from this once Showing is reached, so SetTutorialText must
        /// have been called by then.
        /// </summary>
        AllTutorialTexts TutorialTexts;

        #region IModel Implementation
        public void SetTutorialText(AllTutorialTexts texts)
        {
            TutorialTexts = texts;
        }

        #endregion

        #region Dependency Injection


        [Inject]
        public IInputTypeModel InputModel { get; set; }

        [Inject]
        public DialogSignals DialogueSignals { get; set; }

        [Inject]
        public UpdateInputs updateSignal { get; set; }

        [Inject]
        public CleanupSignal Cleanup { get; set; }
        [Inject]
        public EndingSceneSignals IpodSignals { get; set; }

        [Inject]
        public DialogueSignalNodeSignals DialogueNodeSignals { get; set; }
        #endregion

        #region State Tracking Stuff
        IpodTutorialState _state;
        /// <summary>
        /// Raised only by the State setter; the handlers in this class write _state directly and
        /// never raise it.
        /// </summary>
        bool _stateChanged;
        public IpodTutorialState State
        {
            get { return _state; }
            set
            {
                if (_state != value)
                {
                    _stateChanged = true;
                    _state = value;
                }
            }
        }
        #endregion

        #region IModel Implementation Construction/Destruction
        private SignalHandler theSignalHandler;

        [PostConstruct]
        public void OnConstruct()
        {
            theSignalHandler = new SignalHandler();
            theSignalHandler.AddActionToSignal(OnGetControl, IpodSignals.TakeOutIpod);
            theSignalHandler.AddActionToSignal<IpodTrack>(HideTutorial, IpodSignals.NewTrack);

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
        #endregion

        private void OnGetControl()
        {
            // Writing _state directly still leads to one dispatch, because _messageShowing starts
            // false.
            _state = IpodTutorialState.Showing;
        }

        public enum IpodTutorialState
        {
            PreShow,
            Showing,
            PostShow
        }


        /// <summary>
        /// The track itself is ignored; any new track ends the tutorial.
        /// </summary>
        private void HideTutorial(IpodTrack track)
        {
            _state = IpodTutorialState.PostShow;
        }

        private void Update()
        {
            if (_state == IpodTutorialState.Showing)
            {
                // Runs every frame, but after the first dispatch _messageShowing is true and
                // _stateChanged false, so a change of input type while showing does not resend the
                // text.
                ShowMessage(TutorialTexts.IPodTutorial.GetText(InputModel.InputType));
            }
            else if (_state == IpodTutorialState.PostShow)
            {
                HideMessage();
                // Removes the update subscription too, so the hide is dispatched once.
                OnDestroy();
            }
        }


        bool _messageShowing = false;
        private void ShowMessage(DialogDisplay text)
        {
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
