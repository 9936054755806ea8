/*
 * Shows one cockpit tutorial message. It waits until the story manager reports CockpitMinigame
 * active and more than eight seconds of frame time have built up, then shows the text for the
 * current input type. The message is hidden once any dialog message is displayed. OnConstruct
 * subscribes one SignalHandler to the dialog display, per-frame update and cleanup signals. Update
 * moves _state from PreShow to Showing to PostShow, and reaching PostShow removes every
 * subscription, so each instance shows its message at most once. Writes inside the class go to
 * _state directly, so they never raise _stateChanged.
 */
using Calratec;
using Calratec.Dialog;
using Calratec.DialogueTrees;
using Calratec.InputManager;
using Calratec.InputManager.Model;
using Calratec.Menu;
using Beldetra.InteractionWheel;
using Beldetra.Refactored;
using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;

namespace Beldetra.Tutorial
{
    public class CockpitTutorialModel : ITutorialModel
    {
        /// <summary>
        /// Update reads CockpitTutorial from this, so SetTutorialText must have been called before
        /// Showing is reached.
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
        public IStoryManager StoryManager { get; set; }
        #endregion

        #region State Tracking Stuff
        CockpitTutorialState _state;
        /// <summary>
        /// Raised only by the State setter when the value really changes; ShowMessage clears it
        /// after dispatching.
        /// </summary>
        bool _stateChanged;
        public CockpitTutorialState State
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

        /// <summary>
        /// Runs after injection, so DialogueSignals, updateSignal and Cleanup are already set here.
        /// </summary>
        [PostConstruct]
        public void OnConstruct()
        {
            theSignalHandler = new SignalHandler();
            theSignalHandler.AddActionToSignal<DialogDisplay>(
                         OnMessagedDisplayed,
                         DialogueSignals.DisplayMessage
                     );
            theSignalHandler.AddActionToSignal(Update, updateSignal);
            theSignalHandler.AddActionToSignal(OnDestroy, Cleanup);
        }
        /// <summary>
        /// Reached from Update after PostShow and from the Cleanup signal; the null check covers a
        /// call that comes before OnConstruct.
        /// </summary>
        public void OnDestroy()
        {
            if (theSignalHandler != null)
            {
                theSignalHandler.RemoveAll();
            }
        }
        #endregion

        /// <summary>
        /// Time builds up only on frames where _state is PreShow and CockpitMinigame is active;
        /// other frames neither add to it nor reset it.
        /// </summary>
        const float MaxWaitTime = 8.0f;
        float _tutorialWaitTime = 0.0f;
        public enum CockpitTutorialState
        {
            PreShow,
            Showing,
            PostShow
        }


        /// <summary>
        /// Any displayed dialog ends the tutorial whatever its content; arriving during PreShow
        /// means the message is never shown, because the next Update hides and unsubscribes.
        /// </summary>
        private void OnMessagedDisplayed(DialogDisplay dialog)
        {
            _state = CockpitTutorialState.PostShow;
        }

        private void Update()
        {
            // Example at 60 fps: each frame adds about 0.0167 s, so the sum first exceeds 8.0 on
            // about frame 481, and the message appears in that same Update.
            if (_state == CockpitTutorialState.PreShow &&
                StoryManager.isStateActive(StoryStates.CockpitMinigame))
            {
                _tutorialWaitTime += Time.deltaTime;
                if (_tutorialWaitTime > MaxWaitTime)
                {
                    _state = CockpitTutorialState.Showing;
                }
            }
            if (_state == CockpitTutorialState.Showing)
            {
                // Called every frame while Showing, but it dispatches only once: _messageShowing
                // becomes true and _stateChanged stays false, so a later change of input type does
                // not resend the text.
                ShowMessage(TutorialTexts.CockpitTutorial.GetText(InputModel.InputType));
            }
            else if (_state == CockpitTutorialState.PostShow)
            {
                HideMessage();
                // Removes the update subscription too, so this branch runs once and the model then
                // stays idle.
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
