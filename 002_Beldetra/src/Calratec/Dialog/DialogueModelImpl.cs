/*
 * Holds the state of the running dialogue and translates between dialogue trees, input and UI.
 * After injection, OnRegister copies services into static fields on DialogueTree and uses one
 * SignalHandler to subscribe to the trees' static event signals and to input signals. Tree events
 * become DialogSignals dispatches, while move, select and cancel input drive choice navigation.
 * DisplayOptions stores the pending choice and locks movement until Select hands the chosen option
 * key back to it, and Deconstruct, run when the scene exits, force-stops the current tree and
 * drops every subscription.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Calratec.InputManager;
using Calratec.DialogueTrees;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._Model;
using Assets.Beldetra.IoC.Cinema;
using Assets.Beldetra.IoC.Cinema.Common;
using Beldetra.Story.Model;
namespace Calratec.Dialog
{
    public class DialogueModelImpl : IDialogueModel
    {
        [Inject]
        public DialogSignals dialogSignals { get; set; }
        [Inject]
        public Assets.Beldetra.IoC.DialogInputSignals inputSignals { get; set; }
        [Inject]
        public UpdateSkipAndCancelMenu updateUI { get; set; }
        [Inject]
        public Beldetra.Story.ProgressStorySignal storySignal { get; set; }
        [Inject]
        public IUIModel uiModel { get; set; }
        [Inject]
        public CleanupSignal Cleanup { get; set; }
        [Inject]
        public GameSignals TheGameSignals { get; set; }
        [Inject]
        public IStoryManager StoryManager { get; set; }
        [Inject]
        public Beldetra.Achievements.IAchievementManager AchievementManager { get; set; }
        [Inject]
        public IFrogAndCheeseManager FrogAndCheeseManager { get; set; }
        [Inject]
        public DialogueSignalNodeSignals DialogueSignalNodes { get; set; }
        [Inject]
        public UseCustsceneCameraSignal CutsceneCameraSignal { get; set; }
        [Inject]
        public UseCinemaCamera CinemaCameraSignal { get; set; }
        [Inject]
        public LerpCurrentCamera LerpCurrentCamera { get; set; }
        [Inject]
        public LaughTrackSignal PlayLaughTrack { get; set; }
        [Inject]
        public IRockManager RockManager { get; set; }


        /// <summary>
        /// True from StartDialogue until EndDialogue; an incomplete finish does not clear it.
        /// </summary>
        private bool isPlaying;

        private bool canMove = true;
        private bool canSkip;
        private bool canCancel;
        private int selected;
        /// <summary>
        /// Option keys in the order GetAllOptions returned them, so the highlighted index maps back
        /// to the key the choice expects.
        /// </summary>
        private List<int> currentSelections = new List<int>();

        private bool waitingForDialogChoice = false;
        private IChoice currentChoice;
        private IDialogueTree currentDialog;

        /// <summary>
        /// Holds the subscriptions that last the model's lifetime; Deconstruct removes them all.
        /// </summary>
        private SignalHandler theSignalHandler;
        /// <summary>
        /// Separate handler for the current signal node's skip listener, so that listener can
        /// remove itself without touching the lifetime subscriptions.
        /// </summary>
        private SignalHandler _signalNodeHandler = new SignalHandler();


        [PostConstruct]
        public void OnRegister()
        {
            theSignalHandler = new SignalHandler();

            // These are static fields, so every DialogueTree shares these references, and they are
            // overwritten each time a model is constructed.
            DialogueTree.StoryManager = StoryManager;
            DialogueTree.AchievementManager = AchievementManager;
            DialogueTree.FrogAndCheeseManager = this.FrogAndCheeseManager;
            DialogueTree.RockManager = this.RockManager;
            DialogueTree.DialogueSignalNodes = DialogueSignalNodes;
            DialogueTree.CutsceneCameraSignal = CutsceneCameraSignal;
            DialogueTree.CinemaCameraSignal = CinemaCameraSignal;
            DialogueTree.LerpCurrentCamera = LerpCurrentCamera;

            theSignalHandler.AddActionToSignal<IStatement, float, Action<bool>>(StartLipSync, dialogSignals.PlayLipSync);
            theSignalHandler.AddActionToSignal<IChoice>(DisplayOptions, dialogSignals.DisplayDialogueChoice);
            theSignalHandler.AddActionToSignal<DialogueEndData>(EndDialogue, dialogSignals.DialogFinished);
            theSignalHandler.AddActionToSignal<ITwoAxisControl>(OnMove, inputSignals.Move.OnStay);
            theSignalHandler.AddActionToSignal(Select, inputSignals.Select.OnUp);
            theSignalHandler.AddActionToSignal(Cancel, inputSignals.Cancel.OnUp);

            // These signals are static on DialogueTree, so the model hears events from every tree,
            // not only the one held in currentDialog.
            theSignalHandler.AddActionToSignal<DialogueSpeechInfo>(OnActorSpeaking, DialogueTree.ActorSpeaking);
            theSignalHandler.AddActionToSignal<DialogueAnimationInfo>(OnDialogueAnimation, DialogueTree.DialogueAnimation);
            theSignalHandler.AddActionToSignal<DialogueTalkPoseInfo>(OnDialogueTalkPose, DialogueTree.DialogueTalkPose);
            theSignalHandler.AddActionToSignal<DialogueOptionsInfo>(OnDialogueOptions, DialogueTree.DialogueOptions);
            theSignalHandler.AddActionToSignal<bool>(OnDialogueFinished, DialogueTree.DialogueFinished);
            theSignalHandler.AddActionToSignal<IDialogueTree>(OnDialogueStart, DialogueTree.DialogueStarted);
            theSignalHandler.AddActionToSignal<Beldetra.Story.StoryStates>(storySignal.Dispatch, DialogueTree.ProgressStory);
            theSignalHandler.AddActionToSignal<DialogueSignalInfo>(OnSignalNode, DialogueTree.SignalNodeStarted);

            theSignalHandler.AddActionToSignal<Action>(PlayLaughTrack.Dispatch, DialogueTree.PlayLaughTrack);

            theSignalHandler.AddActionToSignal<Beldetra.InteractiveItem.IBeldetraItem, InteractionType>(InteractWithItem, TheGameSignals.ItemInteract);

            // Goes through the SelectedOption setter, which wraps the index and tells the view;
            // ChooseOption below also confirms the choice with Select.
            theSignalHandler.AddActionToSignal<int>(selection => { SelectedOption = selection; }, inputSignals.SetSelection);

            theSignalHandler.AddActionToSignal<int>(selection =>
            {
                SelectedOption = selection;
                Select();
            }, inputSignals.ChooseOption);

            // Leaving the scene tears the model down: the current tree is stopped and all of these
            // subscriptions are removed.
            theSignalHandler.AddActionToSignal(Deconstruct, TheGameSignals.ExitingScene);
        }

        public void ForceStopAllDialogue()
        {
            if (currentDialog != null)
            {
                currentDialog.ForceStop();
            }
        }

        void InteractWithItem(Beldetra.InteractiveItem.IBeldetraItem arg1, InteractionType arg2)
        {
            // Any interaction other than Examine force-stops the running dialogue unless the item
            // is a DoorItem. Examining, or acting on a door, lets the dialogue continue.
            if(arg2 != InteractionType.Examine)
            {
                if(currentDialog != null)
                {
                    var door = arg1 as DoorItem;
                    if(door == null)
                    {
                        currentDialog.ForceStop();
                    }
                }
            }
        }

        public void Deconstruct()
        {
            if (currentDialog != null)
            {
                currentDialog.ForceStop();
            }

            if (theSignalHandler != null)
            {
                theSignalHandler.RemoveAll();
            }
        }

        public bool IsPlaying
        {
            get { return isPlaying; }
        }

        public bool IsChoice
        {
            get { return waitingForDialogChoice; }
        }

        public bool AllowMovement
        {
            get { return canMove; }
            set { canMove = value; }
        }

        public bool AllowSkip
        {
            get { return canSkip; }
            set { canSkip = value; }
        }

        /// <summary>
        /// Logs an error and reports false when no dialogue has been started.
        /// </summary>
        public bool AllowCancel
        {
            get {
                if (currentDialog == null)
                {
                    Debug.LogError("Tried to cancel but model has no DialogueTree");
                    return false;
                }

                return currentDialog.AllowCancel;
            }
        }

        public bool WaitingForChoice
        {
            get { return waitingForDialogChoice; }
        }

        public int SelectedOption
        {
            get { return selected; }
            set
            {
                selected = value;

                // Wraps past either end: with 3 options, setting 3 gives 0 and setting -1 gives 2.
                // Values further out also collapse to these two ends (5 gives 0, -4 gives 2).
                // Needs a current choice, since Length is read from it.
                if (selected > currentChoice.Length - 1)
                {
                    selected = 0;
                }
                else if (selected < 0)
                {
                    selected = currentChoice.Length - 1;
                }
                dialogSignals.SetDialogueChoice.Dispatch(selected);
            }
        }

        public void StartDialogue(IDialogueTree dialogueTree)
        {
            currentDialog = dialogueTree;
            isPlaying = true;
        }


        /// <summary>
        /// Only the statement's movement and skip flags are used here; the skip/cancel menu is then
        /// refreshed to match.
        /// </summary>
        void StartLipSync(IStatement statement, float normalizedTime, Action<bool> callback)
        {
            AllowMovement = statement.AllowMovement;
            AllowSkip = statement.AllowSkip;
            updateUI.Dispatch();
        }

        void EndDialogue(DialogueEndData data)
        {
            // Only a complete ending clears the playing state and restores movement.
            if (data.complete)
            {
                EndDialogue();
            }
        }

        public void EndDialogue()
        {
            isPlaying = false;
            AllowSkip = false;
            UnlockMovement();
            updateUI.Dispatch();
        }

        public void LockMovement()
        {
            canMove = false;
        }

        public void UnlockMovement()
        {
            canMove = true;
        }


        public void DisplayOptions(IChoice choice)
        {
            currentSelections.Clear();
            currentChoice = choice;
            // Picks the first unvisited option as the default highlight. With visited flags true,
            // false, false, the loop sets index 1, and allVisted then turns false so index 2 is
            // ignored. If every option was visited, selected keeps its previous value.
            var idx = 0;
            waitingForDialogChoice = true;
            var allVisted = true;
            foreach (var item in choice.GetAllOptions())
            {
                if (allVisted & !item.Value.Visited)
                {
                    selected = idx;
                }
                allVisted &= item.Value.Visited;
                currentSelections.Add(item.Key);
                idx++;
            }
            // Movement and skipping stay off while a choice is shown; the dispatch tells the view
            // which option to highlight.
            LockMovement();
            AllowSkip = false;
            dialogSignals.SetDialogueChoice.Dispatch(selected);
            updateUI.Dispatch();
        }

        public void OnMove(ITwoAxisControl control)
        {
            // Navigation happens only while a choice is pending; Up wins if both directions are
            // held.
            if (waitingForDialogChoice)
            {
                if (control.Up)
                {
                    MoveUp();
                }
                else if (control.Down)
                {
                    MoveDown();
                }
            }
        }
        public void MoveDown()
        {
            if (currentChoice != null)
            {
                // Moves down with wrap-around: from the last of 3 options (index 2) back to 0.
                selected += 1;
                if (selected > currentChoice.Length - 1)
                {
                    selected = 0;
                }
                dialogSignals.SetDialogueChoice.Dispatch(selected);
            }
        }

        public void MoveUp()
        {
            if (currentChoice != null)
            {
                // Moves up with wrap-around: from index 0 to the last option.
                selected -= 1;
                if (selected < 0)
                {
                    selected = currentChoice.Length - 1;
                }
                dialogSignals.SetDialogueChoice.Dispatch(selected);
            }
        }

        public void Skip()
        {
        }

        public void Select()
        {
            // The flag is cleared before OnSelect runs, and the rest of the choice state is reset
            // after it. Without a pending choice, the same Select input is passed to the UI model
            // as a skip.
            if (waitingForDialogChoice && currentChoice != null)
            {
                waitingForDialogChoice = false;
                dialogSignals.DialogChoiceSelected.Dispatch();
                // Translates the highlighted display index into the option key recorded by
                // DisplayOptions.
                currentChoice.OnSelect(currentSelections[selected]);
                currentChoice = null;
                currentSelections.Clear();
                selected = 0;
            }
            else
            {
                uiModel.Skip();
            }
        }

        public void Cancel()
        {
            // Input-level cancel goes to the UI model; OnCancel below cancels the current tree
            // directly.
            uiModel.Cancel();
        }

        public void OnCancel()
        {
            if (currentDialog != null)
            {
                currentDialog.Cancel();
            }
        }

        public void OnActorSpeaking(DialogueSpeechInfo info)
        {
            // Re-dispatches the tree's speech event as PlayLipSync together with its continue
            // callback; StartLipSync above is one of its listeners.
            dialogSignals.PlayLipSync.Dispatch(info.statement, info.normalizedTime, info.Continue);
        }

        public void OnSignalNode(DialogueSignalInfo info)
        {
            // Skippable signal nodes enable skipping and wait for one SkipDialog. The listener
            // removes itself before continuing the node, so only the first skip continues it.
            if (info.CanSkip)
            {
                AllowSkip = info.CanSkip;
                _signalNodeHandler.AddActionToSignal(() =>
                {
                    _signalNodeHandler.RemoveAll();
                    info.Continue();
                }, dialogSignals.SkipDialog);
            }
        }

        public void OnDialogueAnimation(DialogueAnimationInfo info)
        {
            // The Continue callback travels with the signal so the tree resumes when the
            // animation's callback fires. A null animation is logged and continued at once, so the
            // tree does not wait on an animation that never plays.
            if (info.animation != null)
            {
                dialogSignals.PlayAnimation.Dispatch(info.animation, info.Continue);
                AllowSkip = info.animation.AllowSkip;
                updateUI.Dispatch();
            }
            else
            {
                Debug.LogError("Cannot send Animation Signal as the animation is null.");
                info.Continue();
            }
        }

        public void OnDialogueTalkPose(DialogueTalkPoseInfo info)
        {
            dialogSignals.SetTalkPose.Dispatch(info.Actor, info.TalkPose);
        }

        public void OnDialogueOptions(DialogueOptionsInfo info)
        {
            // A single option is selected immediately with its key, and no choice is displayed.
            if (info.options.Count == 1)
            {
                foreach (var item in info.options)
                {
                    info.SelectOption(item.Value);
                    break;
                }
            }
            else
            {
                IChoice choice = new Impl.Choice();
                choice.Reminder = info.reminder;
                foreach (var item in info.options)
                {
                    DialogDisplay display = new DialogDisplay();
                    // Options with a null statement are left out of the choice.
                    if (item.Key != null)
                    {
                        foreach (var display_map in item.Key.LipSync.ChoiceText.displayMap)
                        {
                            string optionText = display_map.Value;
                            // Empty display text falls back to the English subtitle, cut to 40
                            // characters plus "...", so a 55-character subtitle shows as its first
                            // 40 characters followed by "...". The fallback is English for every
                            // display key.
                            if (display_map.Value.Equals(string.Empty))
                            {
                                optionText = item.Key.GetSubtitle(Language.English);
                                if (optionText.Length > 40)
                                {
                                    optionText = optionText.Substring(0, 40) + "...";
                                }
                            }
                            display.Add(display_map.Key, optionText);
                        }
                        Impl.Option option = new Impl.Option(display, item.Key.Visted, info.SelectOption);
                        choice.AddOption(item.Value, option);
                    }
                }

                dialogSignals.DisplayDialogueChoice.Dispatch(choice);
            }
        }

        public void OnDialogueFinished(bool parentStopped)
        {
            // The finish event is always broadcast; the UI model is reset only when the parent was
            // stopped.
            dialogSignals.DialogFinished.Dispatch(new DialogueEndData(parentStopped));
            if (parentStopped)
            {
                uiModel.Reset();
            }
            
            
        }

        public void OnDialogueStart(IDialogueTree dialogueTree)
        {
            // Records the tree as current and marks dialogue as playing before announcing it.
            StartDialogue(dialogueTree);
            dialogSignals.PlayDialog.Dispatch();
        }
    }
}
