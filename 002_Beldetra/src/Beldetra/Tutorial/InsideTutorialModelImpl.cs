/*
 * Drives the inside tutorial prompts through a single TutorialState value: the first dialogue
 * choice, leaving the chair, the interaction wheel, getting the first IMugItem and opening the
 * inventory, equipping an item, Gertea, and the claw machine. OnConstruct wires callbacks through
 * two SignalHandlers plus one direct ItemAquired listener. The callbacks move State, mostly only
 * forward through ordered enum comparisons, and they also dispatch story progress and dialogue or
 * show, hide and press the InventoryAButton found through Finder. Update runs each frame and turns
 * the current state and input type into a ShowMessage or HideMessage call. The comparisons depend
 * on the declared order of TutorialState values.
 */
using UnityEngine;
using Calratec;
using Calratec.InputManager;
using Calratec.InputManager.Model;
using Beldetra.Common;
using Beldetra.Story;
using Beldetra.Story.Model;
using Calratec.Dialog;
using Calratec.InputTest;
using Beldetra.InteractionWheel;
using Beldetra.InteractiveItem;
using Beldetra.Refactored;
using strange.extensions.signal.impl;
using Calratec.Menu;
using Beldetra.Player.Move;

namespace Beldetra.Tutorial
{
    public class InsideTutorialModelImpl : ITutorialModel
    {


        /// <summary>
        /// Update and EnterClawMachine read prompts from this, so it must be set before those paths
        /// run.
        /// </summary>
        AllTutorialTexts TutorialTexts;

        public void SetTutorialText(AllTutorialTexts texts)
        {
            TutorialTexts = texts;
        }

        //Signals
        #region Dependency Injection
        [Inject]
        public GameSignals theGameSignals { get; set; }

        [Inject]
        public InteractionWheelSignals WheelSignals { get; set; }

        [Inject]
        public InteractionWheelsAnimatorSignals WheelAnimatorSignals { get; set; }

        [Inject]
        public TestableInteractionWheel InteractionWheel { get; set; }

        [Inject]
        public GerteaItem Gertea { get; set; }

        [Inject]
        public DialogSignals DialogueSignals { get; set; }

        [Inject]
        public InventorySignals InventorySignals { get; set; }

        [Inject]
        public InventoryACAnimatorSignals inventorySignals { get; set; }

        [Inject]
        public IStoryManager StoryManager { get; set; }
        [Inject]
        public ProgressStorySignal ProgressStory { get; set; }

        [Inject]
        public UpdateInputs updateSignal { get; set; }

        [Inject]
        public IInputTypeModel InputModel { get; set; }

        [Inject]
        public IWheelGameMachine WheelGameMachine { get; set; }
        [Inject]
        public MenuSignals TheMenuSignals { get; set; }
        [Inject]
        public PlayerSignals ThePlayerSignals { get; set; }

        [Inject]
        public PlayerStateSignals PlayerStateSignals { get; set; }
        [Inject]
        public StorySignals StorySignals { get; set; }
        [Inject]
        public ClawMachineSignals ClawMachineSignals { get; set; }
        [Inject]
        public CleanupSignal Cleanup { get; set; }
        #endregion

        #region State Tracking Stuff
        TutorialState _state;
        /// <summary>
        /// Raised by the State setter on a real change and cleared by ShowMessage; direct writes to
        /// _state in the claw machine handlers leave it untouched.
        /// </summary>
        bool _stateChanged;
        public TutorialState State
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
        private SignalHandler theSignalHandler;
        /// <summary>
        /// Holds the three claw machine subscriptions; OnDestroy clears it together with
        /// theSignalHandler.
        /// </summary>
        private SignalHandler _clawMachineHandler;
        bool _itemEquipped = false;
        /// <summary>
        /// Counts idle wheel closes while InteractTutorial is active; it goes back to 0 each time
        /// it passes 4.
        /// </summary>
        int flapping;
        /// <summary>
        /// Counts item interactions while InteractTutorial is active. Story progress is sent from 3
        /// on, and the first-interact and cancel-interact dialogue play only while it is below 2.
        /// </summary>
        int interactions;

        [PostConstruct]
        public void OnConstruct()
        {
            // Reset here so every construction starts the interaction count from zero.
            interactions = 0;
            theSignalHandler = new SignalHandler();
            _clawMachineHandler = new SignalHandler();
            //Leave generic tutorial
            theSignalHandler.AddActionToSignal(ExitSeat, ThePlayerSignals.ExitChair);

            //Interact Wheel
            theSignalHandler.AddActionToSignal(OpenInteractionWheel, WheelAnimatorSignals.IWheelIdle_In.OnEnter);
            // Both idle-in animator states, the plain one and the Interact variant, lead to the
            // same parameterless OpenInteractionWheel.
            theSignalHandler.AddActionToSignal(OpenInteractionWheel, WheelAnimatorSignals.IWheelIdle_InInteract.OnEnter);
            theSignalHandler.AddActionToSignal(CloseInteractionWheel, WheelSignals.ToButtonActive);
            // The two idle-out exits count as idle closes, which feed the flapping counter;
            // ToButtonActive above goes to CloseInteractionWheel instead.
            theSignalHandler.AddActionToSignal(CloseInteractionWheelIdle, WheelAnimatorSignals.IWheelIdle_Out.OnExit);
            theSignalHandler.AddActionToSignal(CloseInteractionWheelIdle, WheelAnimatorSignals.IWheelIdle_OutInteract.OnExit);

            //First dialogue
            theSignalHandler.AddActionToSignal<IChoice>(
                OnDialogueChoice,
                DialogueSignals.DisplayDialogueChoice
            );

            // A selected choice moves the tutorial on to ExitChair; the displayed choice above
            // only moves it to Dialogue.
            theSignalHandler.AddActionToSignal(DialogueChoiceMade, DialogueSignals.DialogChoiceSelected);

            //Inventory
            theSignalHandler.AddActionToSignal(InventoryOpened, inventorySignals.BaseLayer_Open.OnEnter);
            theSignalHandler.AddActionToSignal(InventoryOpened, inventorySignals.DisplayInvButton_OpenInvButtonDown.OnEnter);
            theSignalHandler.AddActionToSignal<GrabbableItem>(
                ActiveItemChanged,
                InventorySignals.ActiveItemChanged
            );
            theSignalHandler.AddActionToSignal(InventoryClosed, inventorySignals.BaseLayer_Close.OnExit);
            theSignalHandler.AddActionToSignal(InventoryClosed, inventorySignals.BaseLayer_OpenMoth.OnExit);

            theSignalHandler.AddActionToSignal(SquishAButton, TheMenuSignals.Examine.OnUp);

            // Story
            theSignalHandler.AddActionToSignal<StoryStates>(StoryStateOnExit, StorySignals.OnStoryStateExit);
            // Only the count matters to InteractWithItem; the item and the interaction type are
            // ignored.
            theSignalHandler.AddActionToSignal<IBeldetraItem, InteractionType>(InteractWithItem, theGameSignals.ItemInteract);


            //CONTINUALLY PROCESS
            theSignalHandler.AddActionToSignal(Update, updateSignal);

            //FinishedItemGather
            InventorySignals.ItemAquired.AddListener(FirstItemAquired);


            // ItemAquired is not registered through theSignalHandler; FirstItemAquired removes
            // that listener itself once an IMugItem arrives.
            theSignalHandler.AddActionToSignal(OnDestroy, Cleanup);


            // Entering, leaving and the DisableButton signal of the claw machine drive the
            // ClawMachine states and its message.
            _clawMachineHandler.AddActionToSignal(EnterClawMachine, PlayerStateSignals.ClawMachine.OnEnter);
            _clawMachineHandler.AddActionToSignal(ExitClawMachine, PlayerStateSignals.ClawMachine.OnExit);
            _clawMachineHandler.AddActionToSignal(HideClawMachineTutorial, ClawMachineSignals.DisableButton);
        }
        public void OnDestroy()
        {
            if (theSignalHandler != null)
            {
                theSignalHandler.RemoveAll();
            }
            if (_clawMachineHandler != null)
            {
                _clawMachineHandler.RemoveAll();
            }
        }
        #region Tutorial Responses
        /// <summary>
        /// Always dispatches ExitChair story progress, but moves to OpenWheel only from ExitChair
        /// or an earlier state, so leaving the seat again later does not rewind the tutorial.
        /// </summary>
        private void ExitSeat()
        {
            ProgressStory.Dispatch(StoryStates.ExitChair);
            if (State <= TutorialState.ExitChair)
            {
                State = TutorialState.OpenWheel;
            }
        }
        /// <summary>
        /// Ignores the position and runs the parameterless overload.
        /// </summary>
        public void OpenInteractionWheel(Vector3 worldPosition)
        {
            OpenInteractionWheel();

        }

        public void OpenInteractionWheel()
        {
            if (State == TutorialState.OpenWheel)
            {
                State = TutorialState.Interacting;
                // The first-interact dialogue needs all three: the wheel has an item,
                // InteractTutorial is active, and fewer than 2 interactions have happened;
                // dialogue priority is lowered before it plays.
                if (WheelGameMachine.HasItem && StoryManager.isStateActive(StoryStates.InteractTutorial) && interactions < 2)
                {
                    DialogueSignals.SetDialoguePriorityToLow.Dispatch();
                    DialogueSignals.PlayFirstInteract.Dispatch();
                }
            }
            else if (State == TutorialState.ItemEquipped && InteractionWheel.IsItem(Gertea))
            {
                // Opening the wheel on Gertea while an item is equipped moves to InteractGertea;
                // CloseInteractionWheel returns it to ItemEquipped.
                State = TutorialState.InteractGertea;
            }

        }

        public void CloseInteractionWheel()
        {
            if (State == TutorialState.Interacting)
            {
                // Goes back to OpenWheel so the wheel prompt can return. While InteractTutorial is
                // active, the current dialogue is skipped and ShowOpenInventoryTutorial may move
                // on to HaveItem if a mug has already been picked up.
                State = TutorialState.OpenWheel;
                if (StoryManager.isStateActive(StoryStates.InteractTutorial))
                {
                    DialogueSignals.SkipDialog.Dispatch();
                    ShowOpenInventoryTutorial();
                }
            }
            else if (State == TutorialState.InteractGertea)
            {
                State = TutorialState.ItemEquipped;
            }
            // Runs on every close whatever the state, restoring the high priority that
            // OpenInteractionWheel may have lowered.
            DialogueSignals.SetDialoguePriorityToHigh.Dispatch();
        }
        public void CloseInteractionWheelIdle()
        {
            if (State == TutorialState.OpenWheel || State == TutorialState.Interacting)
            {
                State = TutorialState.OpenWheel;
                if (StoryManager.isStateActive(StoryStates.InteractTutorial))
                {
                    // Example: closes 1 to 4 play the cancel dialogue while interactions < 2; on
                    // the fifth close flapping is 5 > 4, so InteractTutorialTurn fires and
                    // counting starts over.
                    flapping++;
                    if (flapping > 4)
                    {
                        ThePlayerSignals.InteractTutorialTurn.Dispatch();
                        flapping = 0;
                    }
                    else if (interactions < 2)
                    {
                        DialogueSignals.PlayCancelInteract.Dispatch();
                    }
                }
            }

        }
        #endregion

        /// <summary>
        /// Only the exit of LeaveCockpit matters here, and it sets State to LeaveCockpit whatever
        /// the current state, which can move it in either direction.
        /// </summary>
        public void StoryStateOnExit(StoryStates storyState)
        {
            if (storyState == StoryStates.LeaveCockpit)
            {
                State = TutorialState.LeaveCockpit;
            }
        }

        /// <summary>
        /// A null item is ignored, so emptying the hand never changes the tutorial.
        /// </summary>
        public void ActiveItemChanged(GrabbableItem item)
        {
            if (item != null)
            {
                ItemEquiped();
            }
        }


        public void InventoryOpened()
        {
            // Any state ordered before InventoryFinished is overwritten with InventoryOpen; the A
            // button appears only while the story has InventoryOpened active.
            if (State < TutorialState.InventoryFinished)
            {
                State = TutorialState.InventoryOpen;
                if (StoryManager.isStateActive(StoryStates.InventoryOpened))
                {
                    Finder.FindMe<InventoryAButton>().Show();
                }
            }
            
        }

        public void InventoryClosed()
        {
            // Returns to HaveItem if a mug has been picked up and the inventory stage is not
            // finished; the A button is hidden every time, whatever the state.
            ShowOpenInventoryTutorial();
            Finder.FindMe<InventoryAButton>().Hide();
        }
        public void SquishAButton()
        {
            // Only plays the A button press animation, and only while not paused and while
            // InventoryOpened is active; OnPause and OnResume set paused.
            if (!paused && StoryManager.isStateActive(StoryStates.InventoryOpened))
            {
                Finder.FindMe<InventoryAButton>().Press();
            }
        }

        public void ItemEquiped()
        {
            // Equipping counts only after the first mug has been picked up.
            if (State < TutorialState.InventoryFinished && _firstItemAquired)
            {
                State = TutorialState.ItemEquipped;
                // Story progress is dispatched only when the manager reports InventoryOpened
                // active.
                if (StoryManager.isStateActive(StoryStates.InventoryOpened))
                {
                    ProgressStory.Dispatch(StoryStates.InventoryOpened);
                    // The button is hidden only after story progress is dispatched; if
                    // InventoryOpened is not active, the state still becomes ItemEquipped.
                    Finder.FindMe<InventoryAButton>().Hide();
                    _itemEquipped = true;
                }
            }
        }

        public void OnDialogueChoice(IChoice choice)
        {
            // Only moves forward: a later choice never rewinds a state ordered after Dialogue.
            if (State < TutorialState.Dialogue)
            {
                State = TutorialState.Dialogue;
            }
        }

        public void DialogueChoiceMade()
        {
            // Same forward-only rule, now up to ExitChair.
            if (State < TutorialState.ExitChair)
            {
                State = TutorialState.ExitChair;
            }
        }

        public void InteractWithItem(IBeldetraItem item, InteractionType type)
        {

            if (StoryManager.isStateActive(StoryStates.InteractTutorial))
            {
                // Counted only while InteractTutorial is active; from the third interaction on,
                // each one dispatches InteractTutorial progress for as long as the story keeps
                // that state active.
                interactions++;
                if (interactions >= 3)
                {
                    ProgressStory.Dispatch(StoryStates.InteractTutorial);
                }
            }

        }

        bool _firstItemAquired = false;
        private void FirstItemAquired(GrabbableItem item)
        {
            // Only an IMugItem sets the flag and removes the listener; other items keep it
            // attached.
            if (IsMug(item))
            {
                InventorySignals.ItemAquired.RemoveListener(FirstItemAquired);
                _firstItemAquired = true;
            }
            // Runs for every acquired item, but it does nothing until _firstItemAquired has been
            // set.
            ShowOpenInventoryTutorial();
        }

        bool IsMug(GrabbableItem item)
        {
            return item is IMugItem;
        }
        public void ShowOpenInventoryTutorial()
        {
            // Requires the first mug, and leaves states from InventoryFinished on untouched.
            if (State < TutorialState.InventoryFinished && _firstItemAquired)
            {

                State = TutorialState.HaveItem;
            }
        }

        void EnterClawMachine()
        {
            // Entering goes through State so _stateChanged is raised; the other claw machine
            // transitions write _state directly.
            if (_state < TutorialState.ClawMachineFinished)
            {
                State = TutorialState.ClawMachine;
                // If State really changed, the setter raised _stateChanged, so the claw machine
                // text is dispatched even while another message is still showing.
                ShowMessage(TutorialTexts.ClawMachine.GetText(InputModel.InputType));
            }
        }
        void ExitClawMachine()
        {
            if (_state < TutorialState.ClawMachineFinished)
            {
                // Leaving before the tutorial was dismissed sets Finished directly, without
                // raising _stateChanged, and hides the message.
                _state = TutorialState.Finished;
                HideMessage();
            }
        }

        void HideClawMachineTutorial()
        {
            // Acts only while ClawMachine is the current state, so a DisableButton at any other
            // time is ignored.
            if (_state == TutorialState.ClawMachine)
            {
                _state = TutorialState.ClawMachineFinished;
                HideMessage();
            }
        }

        protected bool paused;

        private void Update()
        {


            // States ordered before ClawMachine run the main prompts; ClawMachine and later states
            // only clear leftover messages.
            if (State < TutorialState.ClawMachine)
            {
                if (StoryManager.isStateComplete(StoryStates.GetTea))
                {
                    // The rest of this frame then runs with Finished, which matches no prompt
                    // branch and so ends in a hide.
                    State = TutorialState.Finished;
                }
                if (State == TutorialState.ItemEquipped)
                {
                    // ItemEquipped hides any prompt and skips the rest of the frame, which leaves
                    // the message space free while the player uses the item.
                    if (_messageShowing)
                    {
                        HideMessage();
                    }
                    return;
                }
                // While CollectItems is true, only the chair, wheel and inventory prompts apply;
                // the Dialogue, Interacting, InventoryOpen and InteractGertea prompts are checked
                // only when it is false.
                if (WheelGameMachine.CollectItems)
                {

                    if (State == TutorialState.ExitChair)
                    {
                        ShowMessage(TutorialTexts.TextBeforeExitingChair.GetText(InputModel.InputType));
                    }
                    else if (State == TutorialState.OpenWheel)
                    {
                        ShowMessage(TutorialTexts.TextBeforeOpeningWheel.GetText(InputModel.InputType));
                    }
                    else if (State == TutorialState.HaveItem)
                    {
                        ShowMessage(TutorialTexts.TextBeforeOpeningInventory.GetText(InputModel.InputType));
                    }
                    else
                    {
                        if (_messageShowing)
                        {
                            HideMessage();
                        }
                    }
                }
                else if (State == TutorialState.Dialogue)
                {
                    ShowMessage(TutorialTexts.FirstDialogueChoice.GetText(InputModel.InputType));
                }
                else if (State == TutorialState.Interacting)
                {
                    // With the wheel closed during Interacting, nothing is shown or hidden, so a
                    // message already on screen stays.
                    if (WheelGameMachine.WheelOpen)
                    {
                        ShowMessage(TutorialTexts.TextBeforeInteracting.GetText(InputModel.InputType));
                    }

                }
                else if (State == TutorialState.InventoryOpen)
                {
                    ShowMessage(TutorialTexts.TextAfterGettingCup.GetText(InputModel.InputType));
                }
                else if (State == TutorialState.InteractGertea)
                {
                    ShowMessage(TutorialTexts.TextWhileInteractingGertea.GetText(InputModel.InputType));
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
                // The claw machine message is left to its own handlers; any other state from
                // ClawMachine on hides what is showing.
                if (State != TutorialState.ClawMachine && _messageShowing)
                {
                    HideMessage();
                }
            }

        }

        bool _messageShowing = false;
        /// <summary>
        /// Update calls this every frame. It dispatches only when nothing is showing or the state
        /// changed. Example: in OpenWheel the wheel prompt is sent once; a move to HaveItem raises
        /// _stateChanged, and the next frame sends the inventory prompt.
        /// </summary>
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


        #region Pausable
        public virtual void OnPause()
        {
            paused = true;
        }

        // Pausable
        public virtual void OnResume()
        {
            paused = false;
        }
        #endregion
    }
}
