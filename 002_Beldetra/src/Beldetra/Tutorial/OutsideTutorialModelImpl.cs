/*
 * Shows the run tutorial outside. Each frame while the state is before Finished, item-collection
 * mode is on and OutsideLadder is complete, it shows RunTutorial for the current input type;
 * otherwise it hides any showing message. Finished is reached once EncounterFrench is complete or
 * the player's animator speed exceeds 1.2. That hides the message and removes the only
 * subscription, the update signal, so the model goes idle. OnDestroy is not subscribed to any
 * signal here.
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
using Beldetra.Refactored;
using strange.extensions.signal.impl;
using Calratec.Menu;
using Beldetra.Player.Move;

namespace Beldetra.Tutorial
{
    public class OutsideTutorialModelImpl : ITutorialModel
    {

        AllTutorialTexts TutorialTexts;
        #region IModel Implementation
        public void SetTutorialText(AllTutorialTexts texts)
        {
            TutorialTexts = texts;
        }


        #endregion

        #region State Tracking Stuff
        /// <summary>
        /// Only Update writes it, and only through State, so the first transition raises
        /// _stateChanged.
        /// </summary>
        OutsideTutorialState _state;
        bool _stateChanged;
        public OutsideTutorialState State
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
        [Inject]
        public UpdateInputs updateSignal { get; set; }
        [Inject]
        public IStoryManager StoryManager { get; set; }
        [Inject]
        public IWheelGameMachine WheelGameMachine { get; set; }
        [Inject]
        public IInputTypeModel InputModel { get; set; }

        [Inject]
        public DialogSignals DialogueSignals { get; set; }
        /// <summary>
        /// Read only for the animator Speed parameter that ends the tutorial.
        /// </summary>
        [Inject]
        public Player.Move.IPlayerMoveMono Player { get; set; }

        [PostConstruct]
        public void OnConstruct()
        {
            theSignalHandler = new SignalHandler();

            // The update signal is the only subscription, so all behavior runs from Update.
            theSignalHandler.AddActionToSignal(Update, updateSignal);
        }
        public void OnDestroy()
        {
            if (theSignalHandler != null)
            {
                theSignalHandler.RemoveAll();
            }
        }
        #endregion
        bool _itemEquipped = false;
        private void Update()
        {

            if (State < OutsideTutorialState.Finished)
            {

                if (StoryManager.isStateComplete(StoryStates.EncounterFrench) ||
                Player.theTestPlayer.aniParams.Speed > 1.2f)
                {
                    State = OutsideTutorialState.Finished;
                    HideMessage();
                    // After this, Update is no longer called, so the final else branch is not
                    // reached by this path.
                    theSignalHandler.RemoveAll();
                    return;
                }
                if (WheelGameMachine.CollectItems)
                {
                    if (StoryManager.isStateComplete(StoryStates.OutsideLadder))
                    {
                        // The message shows only after OutsideLadder is complete, and only while
                        // CollectItems is true; either one turning false hides it.
                        ShowMessage(TutorialTexts.RunTutorial.GetText(InputModel.InputType));
                    }
                    else
                    {
                        if (_messageShowing)
                        {
                            HideMessage();
                        }
                    }
                }
                else
                {
                    if (_messageShowing)
                    {
                        HideMessage();
                    }
                }
            }
            else
            {
                if (_messageShowing)
                {
                    HideMessage();
                }
            }
        }
        bool _messageShowing = false;
        private void ShowMessage(DialogDisplay text)
        {
            // Dispatches once per showing; RunTutorial is not resent while it stays on screen,
            // even if the input type changes.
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
